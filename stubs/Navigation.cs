// Stand-in for Volo.Abp.UI.Navigation (not served here): menus built from the configured contributors.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Users;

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
        public List<IMenuContributor> MenuContributors { get; } = new();
    }

    public class ApplicationMenu
    {
        public ApplicationMenu(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public List<ApplicationMenuItem> Items { get; } = new();

        public ApplicationMenu AddItem(ApplicationMenuItem item)
        {
            Items.Add(item);
            return this;
        }
    }

    public class ApplicationMenuItem
    {
        public ApplicationMenuItem(string name, string displayName, string url = null, string icon = null, int order = 1000)
        {
            Name = name;
            DisplayName = displayName;
            Url = url;
            Icon = icon;
            Order = order;
        }

        public string Name { get; }

        public string DisplayName { get; }

        public string Url { get; }

        public string Icon { get; }

        public int Order { get; }

        public List<ApplicationMenuItem> Items { get; } = new();

        public ApplicationMenuItem AddItem(ApplicationMenuItem item)
        {
            Items.Add(item);
            return this;
        }
    }

    public class MenuConfigurationContext
    {
        public MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
        {
            Menu = menu;
            ServiceProvider = serviceProvider;
        }

        public ApplicationMenu Menu { get; }

        public IServiceProvider ServiceProvider { get; }

        public IStringLocalizer GetLocalizer<T>() => ServiceProvider.GetRequiredService<IStringLocalizer<T>>();

        /// <summary>
        /// Answers from the configured user's list, not from ABP's permission checker.
        /// </summary>
        public Task<bool> IsGrantedAsync(string permissionName) =>
            Task.FromResult(ServiceProvider.GetRequiredService<ConfiguredUser>().IsGranted(permissionName));
    }

    public interface IMenuManager
    {
        Task<ApplicationMenu> GetAsync(string name);
    }

    public class MenuManager : IMenuManager, ITransientDependency
    {
        private readonly IServiceProvider _serviceProvider;
        private readonly AbpNavigationOptions _options;

        public MenuManager(IServiceProvider serviceProvider, IOptions<AbpNavigationOptions> options)
        {
            _serviceProvider = serviceProvider;
            _options = options.Value;
        }

        public async Task<ApplicationMenu> GetAsync(string name)
        {
            var context = new MenuConfigurationContext(new ApplicationMenu(name), _serviceProvider);
            foreach (var contributor in _options.MenuContributors)
            {
                await contributor.ConfigureMenuAsync(context);
            }

            // Items stay in the order the contributors added them; ABP's menu manager sorts them
            // by Order.
            return context.Menu;
        }
    }
}
