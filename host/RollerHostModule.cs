/*
 * Host module built on RollerWebModule: it makes ConfiguredUserAuthenticationHandler the default
 * authentication scheme and registers authorization and ABP's exception middleware.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.ExceptionHandling;
using Volo.Abp.Modularity;
using Volo.Abp.Users;
using Zalvotia.Ics.Roller.Web;

namespace Zalvotia.Ics.Roller.Host;

/// <summary>
/// The host's part: sign-in as the configured user, around the Roller web module.
/// </summary>
[DependsOn(typeof(RollerWebModule))]
public class RollerHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Passing the scheme name to AddAuthentication makes it the default, so [Authorize] on
        // RollerController is checked against this handler.
        context.Services.AddAuthentication(ConfiguredUserAuthenticationHandler.SchemeName)
            .AddScheme<AuthenticationSchemeOptions, ConfiguredUserAuthenticationHandler>(ConfiguredUserAuthenticationHandler.SchemeName, null);
        context.Services.AddAuthorization();
        // ABP's exception middleware is created from the container per request, so UseMiddleware
        // in Program.cs needs this registration.
        context.Services.AddTransient<AbpExceptionHandlingMiddleware>();
    }
}
