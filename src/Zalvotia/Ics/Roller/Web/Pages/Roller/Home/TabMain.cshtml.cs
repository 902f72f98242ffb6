using System;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Home
{
    /// <summary>
    /// The tabs of one work order; each tab opens its page for WorkOrderId in the frame.
    /// </summary>
    public class TabMainModel : RollerPageModel
    {
        [BindProperty(SupportsGet = true)]
        public Guid WorkOrderId { get; set; }
    }
}
