/*
 * Boots the web host: it builds the module graph from TraiotManagementWebModule, registers a
 * SQLite TraiotManagementDbContext on connection string Default, creates the schema at startup,
 * redirects the root to /TraiotManagement and serves Razor Pages.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TraiotManagement;
using Zalvotia.Ics.TraiotManagement.Web;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<TraiotManagementWebModule>();
builder.Services.AddDbContext<TraiotManagementDbContext>((serviceProvider, options) =>
    options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));

var app = builder.Build();
app.InitializeApplication();
// A scope is needed because AddDbContext registers the context as scoped.
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<TraiotManagementDbContext>().Database.EnsureCreated();
}
app.MapGet("/", () => Results.Redirect("/TraiotManagement"));
app.MapRazorPages();
app.Run();
