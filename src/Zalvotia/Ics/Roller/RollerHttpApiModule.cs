/*
 * Registers the Roller app services' infrastructure: MVC discovery of RollerController with enums
 * as JSON strings, a SQLite RollerDbContext, the AutoMapper profile, and schema creation when the
 * application starts.
 */
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Roller;

/// <summary>
/// The app services on SQLite (connection string "Default"; the schema is created at start) and the JSON
/// endpoints of RollerController.
/// </summary>
[DependsOn(typeof(AbpAspNetCoreMvcModule), typeof(AbpAutoMapperModule))]
public class RollerHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Adds this assembly as an MVC application part so RollerController's routes are
            // found.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(RollerHttpApiModule).Assembly);
            // Enums are written and read in JSON as names, so scripts see Speed rather than 1 for
            // RollerWorkOrderAlarmType.
            mvcBuilder.AddJsonOptions(options => options.JsonSerializerOptions.Converters.Add(new JsonStringEnumConverter()));
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<RollerDbContext>((serviceProvider, options) =>
            options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        Configure<AbpAutoMapperOptions>(options =>
        {
            options.Configurators.Add(configuration =>
                configuration.MapperConfiguration.AddProfile<RollerApplicationAutoMapperProfile>());
        });
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // A scope is needed because the context is registered as scoped.
        using var scope = context.ServiceProvider.CreateScope();
        // Creates tables only when the database has none; an existing schema is never changed, so
        // new entities or columns need a fresh database.
        scope.ServiceProvider.GetRequiredService<RollerDbContext>().Database.EnsureCreated();
    }
}
