/*
 * Razor page model whose empty GET handler renders its page without loading any data.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Home
{
    public class IndexModel : AbpPageModel
    {
        public void OnGet()
        {
            
        }
    }
}
