using System;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Home.Tabs
{
    /// <summary>
    /// Forwards to the work order info tab of the same work order.
    /// </summary>
    public class IndexModel : RollerPageModel
    {
        [BindProperty(SupportsGet = true)]
        public Guid WorkOrderId { get; set; }

        public IActionResult OnGet() => Redirect("~/Roller/Home/Tabs/WorkOrderInfo?workOrderId=" + WorkOrderId);
    }
}
