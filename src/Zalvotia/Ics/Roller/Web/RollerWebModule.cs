/*
 * Plugs the Roller web layer into the ABP module system. The DependsOn list loads the HTTP API,
 * SignalR, shared theme, home theme, tag-helper and UI-package modules before this one.
 * PreConfigureServices registers this assembly for data-annotation localization and as an MVC
 * application part. ConfigureServices then adds the menu contributor, the embedded file set, the
 * module's AutoMapper object mapper and the web mapping profile. The profile is added through a
 * configurator because it needs the JSON serializer from the service provider.
 */
using Volo.Abp.DependencyInjection;
using Volo.Abp.Collections;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.Theme.Home;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Volo.Abp.AutoMapper;
using Zalvotia.Ics.Roller.Bases.Dtos;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;
using Zalvotia.Ics.Roller.Alarms.Dtos;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages;
using Zalvotia.Ics.Roller.Web.Menus;
using Zalvotia.Ics.Roller.Localization;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using EasyAbp.Abp.TagHelperPlus;
using Bangle.Abp.TagHelperPlus;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Roller.Web;

[DependsOn(
    typeof(RollerHttpApiModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
)]
[DependsOn(typeof(RollerSignalRModule))]
[DependsOn(typeof(ZalvotiaIcsThemeHomeModule))]
[DependsOn(typeof(AbpTagHelperPlusModule))]
[DependsOn(typeof(BangleAbpTagHelperPlusModule))]
[DependsOn(typeof(ZalvotiaAbpAspNetCoreMvcUiPackagesModule))]
public class RollerWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            // Validation messages on this assembly's models are looked up in RollerResource.
            options.AddAssemblyResource(typeof(RollerResource), typeof(RollerWebModule).Assembly);
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Makes this assembly's pages and controllers discoverable by MVC. The IfNotExists
            // check keeps the part from being added twice.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(RollerWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options
                .MenuContributors.Add(new RollerMenuContributor());
        });
        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Exposes resources embedded in this assembly through ABP's virtual file system.
            options.FileSets.AddEmbedded<RollerWebModule>();
        });
        // Registers the object-mapper context that RollerPageModel selects, so page mappings use
        // the maps configured here.
        context.Services.AddAutoMapperObjectMapper<RollerWebModule>();
        Configure<Volo.Abp.AutoMapper.AbpAutoMapperOptions>(options =>
        {
            options.Configurators.Add(context =>
            {
                // The serializer is resolved from the configurator's service provider when the
                // mapper configuration is built.
                var jsonSerializer = context.ServiceProvider.GetRequiredService<
                    Volo.Abp.Json.IJsonSerializer
                >();

                context.MapperConfiguration.AddProfile(
                    new RollerWebAutoMapperProfile(jsonSerializer)
                );
            });
        });

        Configure<RazorPagesOptions>(options =>
        {
        });
    }
}
