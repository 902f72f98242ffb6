/*
 * Razor page model whose empty GET handler sets no page state before rendering.
 */
using Microsoft.AspNetCore.Mvc.RazorPages;
 
namespace Zalvotia.Ics.Roller.Web.Pages.Roller
{
    public class IndexModel : RollerPageModel
    {
        public void OnGet()
        {

        }
    }
}
