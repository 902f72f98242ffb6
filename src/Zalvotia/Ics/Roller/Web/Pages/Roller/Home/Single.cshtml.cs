/*
 * Looks up the current tenant's work order and redirects the browser to TabMain with that work
 * order's id in the query string.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Home
{
    /// <summary>
    /// Sends the user to TabMain for the work order returned by GetTenantAsync.
    /// </summary>
    [Authorize]
    public class SingleModel : RollerPageModel
    {
        private readonly IRollerWorkOrderAppService _service;

        public SingleModel(IRollerWorkOrderAppService service)
        {
            _service = service;
        }

        public async Task<IActionResult> OnGetAsync()
        {
            // If the tenant has no work order yet, the exception from this call propagates and no
            // redirect is sent.
            var workOrder = await _service.GetTenantAsync();
            // The leading "~/" is resolved against the app's base path, and the Guid is appended
            // in its default hyphenated form.
            return Redirect("~/Roller/Home/TabMain?workOrderId=" + workOrder.Id);
        }
    }
}
