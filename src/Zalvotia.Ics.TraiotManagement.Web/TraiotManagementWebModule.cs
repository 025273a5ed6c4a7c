/*
 * Wires the web layer into the ABP module system. Pre-configuration sets up Display-name
 * localization and Razor page discovery for this assembly. Service configuration then registers
 * the menu contributor, the embedded files, and the object mapper with this profile's maps.
 */
using Zalvotia.Ics.TraiotManagement.Localization;
using Zalvotia.Ics.TraiotManagement.Web.Menus;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.TraiotManagement.Web
{
    /// <summary>
    /// The listed modules are configured before this one.
    /// </summary>
    [DependsOn(
        typeof(TraiotManagementHttpApiModule),
        typeof(AbpAspNetCoreMvcUiThemeSharedModule),
        typeof(AbpAutoMapperModule)
        )]
    public class TraiotManagementWebModule : AbpModule
    {
        public override void PreConfigureServices(ServiceConfigurationContext context)
        {
            PreConfigure<Volo.Abp.AspNetCore.Mvc.Localization.AbpMvcDataAnnotationsLocalizationOptions>(options =>
            {
                // Lets Display attributes in this assembly, such as those on the form models,
                // resolve their names through TraiotManagementResource.
                options.AddAssemblyResource(
                    typeof(TraiotManagementResource),
                    typeof(TraiotManagementWebModule).Assembly
                );
            });

            PreConfigure<IMvcBuilder>(mvcBuilder =>
            {
                // Adds this assembly as an MVC application part only when it is not already
                // present, which avoids a duplicate part.
                mvcBuilder.AddApplicationPartIfNotExists(typeof(TraiotManagementWebModule).Assembly);
            });
        }

        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpNavigationOptions>(options =>
            {
                options.MenuContributors.Add(new TraiotManagementMenuContributor());
            });

            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                options.FileSets.AddEmbedded<TraiotManagementWebModule>();
            });
            // TraiotManagementPageModel sets ObjectMapperContext to this module type, so page
            // models map through the mapper registered here.
            context.Services.AddAutoMapperObjectMapper<TraiotManagementWebModule>();
            Configure<AbpAutoMapperOptions>(options =>
            {
                // With validate set to true, AutoMapper checks the profile maps, so a map that
                // leaves a destination member unmapped fails validation.
                options.AddMaps<TraiotManagementWebModule>(validate: true);
            });

            Configure<RazorPagesOptions>(options =>
            {
            });
        }
    }
}
