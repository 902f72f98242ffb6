// Stand-in for Volo.Abp.SettingManagement (not served here): a setting's value is configuration "Settings:<name>".
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.SettingManagement
{
    public interface ISettingManager
    {
        Task<string> GetOrNullForCurrentTenantAsync(string name);
    }

    public class ConfigurationSettingManager : ISettingManager, ITransientDependency
    {
        private readonly IConfiguration _configuration;

        public ConfigurationSettingManager(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        /// Gives the same value for every tenant, unlike ABP's per-tenant stored settings.
        /// </summary>
        public Task<string> GetOrNullForCurrentTenantAsync(string name) => Task.FromResult(_configuration["Settings:" + name]);
    }
}
