/*
 * Generic data access shared by the three app services: the stored DTO type is itself the EF Core
 * entity, read through DbContext.Set, and inputs are mapped into entities and saved at once; there
 * is no delete.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.TraiotManagement
{
    public interface ITraiotManagementCrudAppService<TEntityDto, TCreateUpdateInput>
    {
        Task<TEntityDto> GetAsync(Guid id);

        Task<List<TEntityDto>> GetAllListAsync();

        Task<TEntityDto> CreateAsync(TCreateUpdateInput input);

        Task<TEntityDto> UpdateAsync(Guid id, TCreateUpdateInput input);
    }

    /// <summary>
    /// TEntityDto must be one of the DbSet types in TraiotManagementDbContext, or
    /// Set&lt;TEntityDto&gt;() fails at runtime.
    /// </summary>
    public abstract class TraiotManagementCrudAppService<TEntityDto, TCreateUpdateInput> : ITraiotManagementCrudAppService<TEntityDto, TCreateUpdateInput>
        where TEntityDto : class
    {
        private readonly TraiotManagementDbContext _dbContext;
        private readonly IObjectMapper _objectMapper;

        protected TraiotManagementCrudAppService(TraiotManagementDbContext dbContext, IObjectMapper objectMapper)
        {
            _dbContext = dbContext;
            _objectMapper = objectMapper;
        }

        public virtual async Task<TEntityDto> GetAsync(Guid id)
        {
            // FindAsync checks tracked entities before querying and returns null for an unknown
            // id.
            return await _dbContext.Set<TEntityDto>().FindAsync(id);
        }

        public virtual async Task<List<TEntityDto>> GetAllListAsync()
        {
            return await _dbContext.Set<TEntityDto>().ToListAsync();
        }

        public virtual async Task<TEntityDto> CreateAsync(TCreateUpdateInput input)
        {
            // The mapping leaves Id empty; EF Core generates a Guid key on Add, so the returned
            // object carries the stored id.
            var entity = _objectMapper.Map<TCreateUpdateInput, TEntityDto>(input);
            _dbContext.Add(entity);
            await _dbContext.SaveChangesAsync();
            return entity;
        }

        public virtual async Task<TEntityDto> UpdateAsync(Guid id, TCreateUpdateInput input)
        {
            var entity = await _dbContext.Set<TEntityDto>().FindAsync(id);
            // Mapping into the tracked instance changes its properties in place, so
            // SaveChangesAsync writes them; Id is not in the input and stays unchanged.
            _objectMapper.Map(input, entity);
            await _dbContext.SaveChangesAsync();
            return entity;
        }
    }
}
