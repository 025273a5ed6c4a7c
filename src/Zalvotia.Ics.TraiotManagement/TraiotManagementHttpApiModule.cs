/*
 * ABP module that registers the three app services by interface and adds this assembly to
 * AutoMapper, so the profile in it supplies the input-to-DTO maps.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Zalvotia.Ics.TraiotManagement.Clients;
using Zalvotia.Ics.TraiotManagement.Records;

namespace Zalvotia.Ics.TraiotManagement
{
    /// <summary>
    /// This dependency runs AbpAutoMapperModule's ConfigureServices first, which registers the
    /// IObjectMapper that the services take.
    /// </summary>
    [DependsOn(typeof(AbpAutoMapperModule))]
    public class TraiotManagementHttpApiModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddTransient<ITraiotClientTypeAppService, TraiotClientTypeAppService>();
            context.Services.AddTransient<ITraiotClientInfoAppService, TraiotClientInfoAppService>();
            context.Services.AddTransient<ITraiotRecordAppService, TraiotRecordAppService>();
            Configure<AbpAutoMapperOptions>(options =>
            {
                options.AddMaps<TraiotManagementHttpApiModule>();
            });
        }
    }
}
