// Stand-ins for modules that no registry serves here: EasyAbp.Abp.TagHelperPlus, Bangle.Abp.TagHelperPlus and the
// maker's theme and UI-packages modules. They add nothing the Roller module uses, but the echarts script.
using System.Collections.Generic;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.Modularity;

namespace EasyAbp.Abp.TagHelperPlus
{
    public class AbpTagHelperPlusModule : AbpModule
    {
    }
}

namespace Bangle.Abp.TagHelperPlus
{
    public class BangleAbpTagHelperPlusModule : AbpModule
    {
    }
}

namespace Zalvotia.Ics.Theme.Home
{
    public class ZalvotiaIcsThemeHomeModule : AbpModule
    {
    }
}

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages
{
    public class ZalvotiaAbpAspNetCoreMvcUiPackagesModule : AbpModule
    {
    }
}

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts
{
    /// <summary>Adds echarts from the host's npm libraries (served at /libs).</summary>
    public class EchartsScriptContributor : BundleContributor
    {
        public override void ConfigureBundle(BundleConfigurationContext context)
        {
            context.Files.AddIfNotContains("/libs/echarts/dist/echarts.min.js");
        }
    }
}
