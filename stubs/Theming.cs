// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Theming and .Theme.Shared (not served here): one theme with an
// application layout (navbar with the main menu) and an empty layout, under Themes/Standard/Layouts.
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Theming;
using Volo.Abp.AutoMapper;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc.UI.Theming
{
    public interface IThemeManager
    {
        ITheme CurrentTheme { get; }
    }

    public interface ITheme
    {
        string GetApplicationLayout();

        string GetEmptyLayout();
    }

    public class StandardThemeManager : IThemeManager, ITheme, ITransientDependency
    {
        public ITheme CurrentTheme => this;

        public string GetApplicationLayout() => "~/Themes/Standard/Layouts/Application.cshtml";

        public string GetEmptyLayout() => "~/Themes/Standard/Layouts/Empty.cshtml";
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    [DependsOn(typeof(AbpAspNetCoreMvcModule), typeof(AbpAutoMapperModule))]
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
    }
}
