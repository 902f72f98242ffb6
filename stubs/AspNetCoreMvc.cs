// Stand-in for Volo.Abp.AspNetCore.Mvc and Volo.Abp.AspNetCore (not served here): the MVC setup that runs the
// modules' PreConfigure<IMvcBuilder>, data-annotation localization per assembly, AbpViewComponent, and the
// exception middleware that answers a not-found entity with 404.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc
{
    public class AbpAspNetCoreMvcModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var services = context.Services;
            var annotations = services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            services.AddLocalization();
            services.Replace(ServiceDescriptor.Singleton<IStringLocalizerFactory, JsonStringLocalizerFactory>());
            var mvcBuilder = services.AddMvc().AddViewLocalization().AddDataAnnotationsLocalization(options =>
                options.DataAnnotationLocalizerProvider = (type, factory) =>
                    factory.Create(annotations.AssemblyResources.GetValueOrDefault(type.Assembly) ?? type));
            services.Replace(ServiceDescriptor.Singleton<IViewComponentActivator, WidgetViewComponentActivator>());
            services.ExecutePreConfiguredActions(mvcBuilder);
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            // The modules' embedded files are served at their paths beside the web root.
            var environment = context.ServiceProvider.GetRequiredService<IWebHostEnvironment>();
            var fileSets = context.ServiceProvider.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets;
            environment.WebRootFileProvider = new CompositeFileProvider(fileSets.Prepend(environment.WebRootFileProvider));
        }
    }

    /// <summary>
    /// Empty in this stub; ABP's AbpViewComponent also offers service shortcuts such as
    /// ObjectMapper.
    /// </summary>
    public abstract class AbpViewComponent : ViewComponent
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                AssemblyResources[assembly] = resourceType;
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.ExceptionHandling
{
    public class AbpExceptionHandlingMiddleware : IMiddleware
    {
        public async Task InvokeAsync(HttpContext context, RequestDelegate next)
        {
            try
            {
                await next(context);
            }
            catch (EntityNotFoundException exception) when (!context.Response.HasStarted)
            {
                // Only EntityNotFoundException is caught here, and it is answered with its message
                // as plain text; ABP's middleware also handles other exception types and answers
                // API requests with a JSON error body.
                context.Response.Clear();
                context.Response.StatusCode = StatusCodes.Status404NotFound;
                await context.Response.WriteAsync(exception.Message);
            }
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().All(part => part.Assembly != assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}
