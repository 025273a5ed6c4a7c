/*
 * Client-type CRUD by closing the generic base service over the client-type DTOs; the empty
 * interface is the contract under which TraiotManagementHttpApiModule registers and injects it.
 */
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.TraiotManagement.Clients.Dtos;

namespace Zalvotia.Ics.TraiotManagement.Clients
{
    public interface ITraiotClientTypeAppService : ITraiotManagementCrudAppService<TraiotClientTypeDto, CreateUpdateTraiotClientTypeDto>
    {
    }

    public class TraiotClientTypeAppService : TraiotManagementCrudAppService<TraiotClientTypeDto, CreateUpdateTraiotClientTypeDto>, ITraiotClientTypeAppService
    {
        public TraiotClientTypeAppService(TraiotManagementDbContext dbContext, IObjectMapper objectMapper) : base(dbContext, objectMapper)
        {
        }
    }
}
