// Stand-in for the sign-in service and for Volo.Abp.Security / Volo.Abp.MultiTenancy (not rebuilt): every request
// is signed in as the user of configuration section "CurrentUser" (Id, Name, TenantId, Permissions as a
// comma-separated list); ICurrentUser, ICurrentTenant and the menu's IsGrantedAsync answer from it.
using System;
using System.Linq;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.Users
{
    public interface ICurrentUser
    {
        Guid? Id { get; }

        string Name { get; }
    }

    [ExposeServices(typeof(ICurrentUser), typeof(ICurrentTenant), typeof(ConfiguredUser))]
    public class ConfiguredUser : ICurrentUser, ICurrentTenant, ITransientDependency
    {
        private readonly IConfigurationSection _section;

        public ConfiguredUser(IConfiguration configuration)
        {
            _section = configuration.GetSection("CurrentUser");
        }

        public Guid? Id => Guid.TryParse(_section["Id"], out var id) ? id : null;

        public string Name => _section["Name"];

        Guid? ICurrentTenant.Id => Guid.TryParse(_section["TenantId"], out var id) ? id : null;

        /// <summary>
        /// Exact, case-sensitive match against the configured list; ABP's permission checker
        /// resolves grants for users and roles from its stores.
        /// </summary>
        public bool IsGranted(string permission) =>
            (_section["Permissions"] ?? "").Split(',', StringSplitOptions.TrimEntries).Contains(permission);
    }

    public class ConfiguredUserAuthenticationHandler : AuthenticationHandler<AuthenticationSchemeOptions>
    {
        public const string SchemeName = "ConfiguredUser";

        private readonly ConfiguredUser _user;

        public ConfiguredUserAuthenticationHandler(IOptionsMonitor<AuthenticationSchemeOptions> options,
            ILoggerFactory logger, UrlEncoder encoder, ConfiguredUser user)
            : base(options, logger, encoder)
        {
            _user = user;
        }

        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
        {
            var identity = new ClaimsIdentity(new[]
            {
                new Claim(ClaimTypes.NameIdentifier, _user.Id.ToString()),
                new Claim(ClaimTypes.Name, _user.Name ?? "")
            }, SchemeName);
            return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(new ClaimsPrincipal(identity), SchemeName)));
        }
    }
}

namespace Volo.Abp.MultiTenancy
{
    public interface ICurrentTenant
    {
        Guid? Id { get; }
    }
}
