// Stand-in for Volo.Abp.AspNetCore.Mvc.UI's AbpPageModel (not served here).
using System;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.ObjectMapping;
using Volo.Abp.Users;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        protected Type LocalizationResourceType { get; set; }

        /// <summary>Selects the IObjectMapper&lt;ObjectMapperContext&gt;; unset, the default mapper.</summary>
        protected Type ObjectMapperContext { get; set; }

        protected IObjectMapper ObjectMapper => (IObjectMapper)HttpContext.RequestServices.GetRequiredService(
            ObjectMapperContext == null ? typeof(IObjectMapper) : typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext));

        protected ICurrentUser CurrentUser => HttpContext.RequestServices.GetRequiredService<ICurrentUser>();

        /// <summary>
        /// Falls back to the page's own type; ABP falls back to the default localization resource.
        /// </summary>
        protected IStringLocalizer L => HttpContext.RequestServices.GetRequiredService<IStringLocalizerFactory>()
            .Create(LocalizationResourceType ?? GetType());

        protected NoContentResult NoContent() => new();
    }
}
