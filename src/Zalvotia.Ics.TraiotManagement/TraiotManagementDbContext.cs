/*
 * EF Core context whose three sets use the DTO classes as entities, each keyed by its Guid Id by
 * convention; the options, including the SQLite provider, come from the host's AddDbContext.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TraiotManagement.Clients.Dtos;
using Zalvotia.Ics.TraiotManagement.Records.Dtos;

namespace Zalvotia.Ics.TraiotManagement
{
    public class TraiotManagementDbContext : DbContext
    {
        public DbSet<TraiotClientTypeDto> TraiotClientTypes { get; set; }

        public DbSet<TraiotClientInfoDto> TraiotClientInfos { get; set; }

        public DbSet<TraiotRecordDto> TraiotRecords { get; set; }

        public TraiotManagementDbContext(DbContextOptions<TraiotManagementDbContext> options) : base(options)
        {
        }
    }
}
