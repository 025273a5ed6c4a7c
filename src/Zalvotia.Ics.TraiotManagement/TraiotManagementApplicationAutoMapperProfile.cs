/*
 * Maps each input DTO onto its stored DTO, which the CRUD services use to build new rows in
 * CreateAsync and to overwrite tracked ones in UpdateAsync.
 */
using AutoMapper;
using Zalvotia.Ics.TraiotManagement.Clients.Dtos;
using Zalvotia.Ics.TraiotManagement.Records.Dtos;

namespace Zalvotia.Ics.TraiotManagement
{
    public class TraiotManagementApplicationAutoMapperProfile : Profile
    {
        public TraiotManagementApplicationAutoMapperProfile()
        {
            CreateMap<CreateUpdateTraiotClientTypeDto, TraiotClientTypeDto>();
            CreateMap<CreateUpdateTraiotClientInfoDto, TraiotClientInfoDto>();
            CreateMap<CreateUpdateTraiotRecordDto, TraiotRecordDto>();
        }
    }
}
