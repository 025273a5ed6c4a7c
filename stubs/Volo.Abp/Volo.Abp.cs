// Stand-in for the ABP framework (Volo.Abp.*): the members this module calls, handing on to ASP.NET Core and AutoMapper.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;
using Volo.Abp.UI.Navigation;

namespace Volo.Abp.Modularity
{
    public abstract class AbpModule
    {
        internal ServiceConfigurationContext ServiceConfigurationContext { get; set; }

        public virtual void PreConfigureServices(ServiceConfigurationContext context)
        {
        }

        public virtual void ConfigureServices(ServiceConfigurationContext context)
        {
        }

        protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class
        {
            ServiceConfigurationContext.Services.Configure(configureOptions);
        }

        protected void PreConfigure<TOptions>(Action<TOptions> configureOptions)
        {
            ServiceConfigurationContext.Services.AddSingleton(configureOptions);
        }
    }

    public class ServiceConfigurationContext
    {
        public IServiceCollection Services { get; }

        public ServiceConfigurationContext(IServiceCollection services)
        {
            Services = services;
        }
    }

    public class DependsOnAttribute : Attribute
    {
        public Type[] DependedTypes { get; }

        public DependsOnAttribute(params Type[] dependedTypes)
        {
            DependedTypes = dependedTypes;
        }
    }
}

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);

        TDestination Map<TSource, TDestination>(TSource source, TDestination destination);
    }

    public interface IObjectMapper<TContext> : IObjectMapper
    {
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public Dictionary<Assembly, bool> Assemblies { get; } = new Dictionary<Assembly, bool>();

        public void AddMaps<TModule>(bool validate = false)
        {
            Assemblies[typeof(TModule).Assembly] = validate;
        }
    }

    public class AbpAutoMapperModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton<IMapper>(serviceProvider =>
            {
                var options = serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
                new MapperConfiguration(expression => expression.AddMaps(options.Assemblies.Where(a => a.Value).Select(a => a.Key))).AssertConfigurationIsValid();
                return new MapperConfiguration(expression => expression.AddMaps(options.Assemblies.Keys)).CreateMapper();
            });
            context.Services.AddTransient<IObjectMapper, AutoMapperObjectMapper>();
        }
    }

    public class AutoMapperObjectMapper : IObjectMapper
    {
        private readonly IMapper _mapper;

        public AutoMapperObjectMapper(IMapper mapper)
        {
            _mapper = mapper;
        }

        public TDestination Map<TSource, TDestination>(TSource source)
        {
            return _mapper.Map<TSource, TDestination>(source);
        }

        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination)
        {
            return _mapper.Map(source, destination);
        }
    }

    public class AutoMapperObjectMapper<TContext> : AutoMapperObjectMapper, IObjectMapper<TContext>
    {
        public AutoMapperObjectMapper(IMapper mapper) : base(mapper)
        {
        }
    }
}

namespace Volo.Abp.UI.Navigation
{
    public interface IMenuContributor
    {
        Task ConfigureMenuAsync(MenuConfigurationContext context);
    }

    public static class StandardMenus
    {
        public const string Main = "Main";
    }

    public class AbpNavigationOptions
    {
        public List<IMenuContributor> MenuContributors { get; } = new List<IMenuContributor>();
    }

    public class ApplicationMenu : ApplicationMenuItem
    {
        public ApplicationMenu(string name) : base(name, name)
        {
        }
    }

    public class ApplicationMenuItem
    {
        public string Name { get; }

        public string DisplayName { get; }

        public string Url { get; }

        public List<ApplicationMenuItem> Items { get; } = new List<ApplicationMenuItem>();

        /// <summary>
        /// The icon argument is dropped in this stub, while ABP keeps it on the item's Icon
        /// property.
        /// </summary>
        public ApplicationMenuItem(string name, string displayName, string url = null, string icon = null)
        {
            Name = name;
            DisplayName = displayName;
            Url = url;
        }

        public void AddItem(ApplicationMenuItem menuItem)
        {
            Items.Add(menuItem);
        }
    }

    public class MenuConfigurationContext
    {
        private readonly IServiceProvider _serviceProvider;

        public ApplicationMenu Menu { get; }

        public MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
        {
            Menu = menu;
            _serviceProvider = serviceProvider;
        }

        public IStringLocalizer GetLocalizer<T>()
        {
            return _serviceProvider.GetRequiredService<IStringLocalizer<T>>();
        }

        /// <summary>
        /// Here grants come from the configuration value Permissions:&lt;name&gt;, false when it is
        /// missing, unlike ABP, which checks the permission through its authorization system.
        /// </summary>
        public Task<bool> IsGrantedAsync(string name)
        {
            return Task.FromResult(_serviceProvider.GetRequiredService<IConfiguration>().GetValue<bool>("Permissions:" + name));
        }
    }

    public class MenuManager
    {
        private readonly AbpNavigationOptions _options;
        private readonly IServiceProvider _serviceProvider;

        public MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider)
        {
            _options = options.Value;
            _serviceProvider = serviceProvider;
        }

        public async Task<ApplicationMenu> GetAsync(string name)
        {
            var menu = new ApplicationMenu(name);
            var context = new MenuConfigurationContext(menu, _serviceProvider);
            foreach (var contributor in _options.MenuContributors)
            {
                await contributor.ConfigureMenuAsync(context);
            }
            return menu;
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public Type LocalizationResourceType { get; set; }

        public Type ObjectMapperContext { get; set; }

        public IObjectMapper ObjectMapper
        {
            // A null ObjectMapperContext makes MakeGenericType throw in this stub, whereas ABP
            // falls back to the plain IObjectMapper.
            get { return (IObjectMapper)HttpContext.RequestServices.GetRequiredService(typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext)); }
        }

        public NoContentResult NoContent()
        {
            return new NoContentResult();
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    public class SelectItemsAttribute : Attribute
    {
        public string ItemsListPropertyName { get; }

        public SelectItemsAttribute(string itemsListPropertyName)
        {
            ItemsListPropertyName = itemsListPropertyName;
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new Dictionary<Assembly, Type>();

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                AssemblyResources[assembly] = resourceType;
            }
        }
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new VirtualFileSetList();
    }

    public class VirtualFileSetList : List<Assembly>
    {
        public void AddEmbedded<T>()
        {
            Add(typeof(T).Assembly);
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var localizationOptions = new AbpMvcDataAnnotationsLocalizationOptions();
            context.Services.ExecutePreConfiguredActions(localizationOptions);
            var mvcBuilder = context.Services.AddRazorPages()
                .AddViewLocalization()
                .AddDataAnnotationsLocalization(options =>
                {
                    options.DataAnnotationLocalizerProvider = (type, factory) =>
                        factory.Create(localizationOptions.AssemblyResources.GetValueOrDefault(type.Assembly, type));
                });
            context.Services.ExecutePreConfiguredActions(mvcBuilder);
            context.Services.AddTransient<MenuManager>();
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpServiceCollectionExtensions
    {
        public static void AddApplication<TStartupModule>(this IServiceCollection services) where TStartupModule : AbpModule
        {
            var modules = new List<AbpModule>();
            AddModule(typeof(TStartupModule), modules);
            var context = new ServiceConfigurationContext(services);
            modules.ForEach(module => module.ServiceConfigurationContext = context);
            modules.ForEach(module => module.PreConfigureServices(context));
            modules.ForEach(module => module.ConfigureServices(context));
        }

        /// <summary>
        /// This stub only resolves IMapper, which builds the mapper and asserts the flagged maps;
        /// ABP runs each module's application initialization here.
        /// </summary>
        public static void InitializeApplication(this IApplicationBuilder app)
        {
            app.ApplicationServices.GetRequiredService<IMapper>();
        }

        public static void ExecutePreConfiguredActions<TOptions>(this IServiceCollection services, TOptions options)
        {
            foreach (var descriptor in services.Where(d => d.ServiceType == typeof(Action<TOptions>)).ToList())
            {
                ((Action<TOptions>)descriptor.ImplementationInstance)(options);
            }
        }

        private static void AddModule(Type moduleType, List<AbpModule> modules)
        {
            if (modules.Any(module => module.GetType() == moduleType))
            {
                return;
            }
            foreach (var dependedType in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes))
            {
                AddModule(dependedType, modules);
            }
            modules.Add((AbpModule)Activator.CreateInstance(moduleType));
        }

        public static void AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
        {
            services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
        }

        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}
