/*
 * Record CRUD through the shared base service, typed over the record DTOs; the empty interface is
 * the contract the module registers it under.
 */
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.TraiotManagement.Records.Dtos;

namespace Zalvotia.Ics.TraiotManagement.Records
{
    public interface ITraiotRecordAppService : ITraiotManagementCrudAppService<TraiotRecordDto, CreateUpdateTraiotRecordDto>
    {
    }

    public class TraiotRecordAppService : TraiotManagementCrudAppService<TraiotRecordDto, CreateUpdateTraiotRecordDto>, ITraiotRecordAppService
    {
        public TraiotRecordAppService(TraiotManagementDbContext dbContext, IObjectMapper objectMapper) : base(dbContext, objectMapper)
        {
        }
    }
}
