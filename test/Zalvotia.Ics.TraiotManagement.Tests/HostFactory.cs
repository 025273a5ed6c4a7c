/*
 * Test host over the real Program that points connection string Default at a new temporary SQLite
 * file and overlays Settings onto configuration; the file is deleted on dispose.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;

namespace Zalvotia.Ics.TraiotManagement.Tests
{
    public class HostFactory : WebApplicationFactory<Program>
    {
        private readonly string _databasePath = Path.GetTempFileName();

        public Dictionary<string, string> Settings { get; } = new Dictionary<string, string>();

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            // Pooling is off so that no pooled connection keeps the file open when Dispose deletes
            // it.
            Settings["ConnectionStrings:Default"] = $"Data Source={_databasePath};Pooling=False";
            builder.ConfigureAppConfiguration((_, configuration) => configuration.AddInMemoryCollection(Settings));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            File.Delete(_databasePath);
        }
    }
}
