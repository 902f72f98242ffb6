/*
 * Base for this module's pages, setting their localization resource and object-mapper context.
 */
using Zalvotia.Ics.Roller.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Roller.Web.Pages;

public abstract class RollerPageModel : AbpPageModel
{
    protected RollerPageModel()
    {
        LocalizationResourceType = typeof(RollerResource);
        ObjectMapperContext = typeof(RollerWebModule);
    }
}
