/*
 * Declares the maps that page models reach through ObjectMapper. Each of the three kinds has one
 * map from the read DTO into the form model, used by the edit GET handlers. Each also has one map
 * from the form model into the create/update DTO, used by the POST handlers.
 */
using AutoMapper;
using Zalvotia.Ics.TraiotManagement.Clients.Dtos;
using Zalvotia.Ics.TraiotManagement.Records.Dtos;
using Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientInfo.ViewModels;
using Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Clients.TraiotClientType.ViewModels;
using Zalvotia.Ics.TraiotManagement.Web.Pages.TraiotManagement.Records.TraiotRecord.ViewModels;

namespace Zalvotia.Ics.TraiotManagement.Web
{
    public class TraiotManagementWebAutoMapperProfile : Profile
    {
        public TraiotManagementWebAutoMapperProfile()
        {
            // The module registers these maps with validation on, so a destination member that has
            // no matching source member fails validation.
            CreateMap<TraiotClientTypeDto, CreateEditTraiotClientTypeViewModel>();
            CreateMap<CreateEditTraiotClientTypeViewModel, CreateUpdateTraiotClientTypeDto>();

            CreateMap<TraiotClientInfoDto, CreateEditTraiotClientInfoViewModel>();
            CreateMap<CreateEditTraiotClientInfoViewModel, CreateUpdateTraiotClientInfoDto>();

            CreateMap<TraiotRecordDto, CreateEditTraiotRecordViewModel>();
            CreateMap<CreateEditTraiotRecordViewModel, CreateUpdateTraiotRecordDto>();
        }
    }
}
