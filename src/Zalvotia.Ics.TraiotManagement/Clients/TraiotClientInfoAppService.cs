/*
 * Exposes create, read, list and update of client infos by closing the generic CRUD base over the
 * client DTOs; all behaviour comes from TraiotManagementCrudAppService, and the interface is what
 * the module registers.
 */
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.TraiotManagement.Clients.Dtos;

namespace Zalvotia.Ics.TraiotManagement.Clients
{
    public interface ITraiotClientInfoAppService : ITraiotManagementCrudAppService<TraiotClientInfoDto, CreateUpdateTraiotClientInfoDto>
    {
    }

    public class TraiotClientInfoAppService : TraiotManagementCrudAppService<TraiotClientInfoDto, CreateUpdateTraiotClientInfoDto>, ITraiotClientInfoAppService
    {
        public TraiotClientInfoAppService(TraiotManagementDbContext dbContext, IObjectMapper objectMapper) : base(dbContext, objectMapper)
        {
        }
    }
}
