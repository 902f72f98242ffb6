/*
 * Hosts the alarm setting list page for a work order given in the query string. SingleModel gets a
 * work order from GetTenantAsync and redirects to that page with its id.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmSetting
{
    public class IndexModel : RollerPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid WorkOrderId { get; set; }
        
        /// <summary>
        /// Does no work; WorkOrderId is already bound from the query.
        /// </summary>
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }
    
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
            var workOrder = await _service.GetTenantAsync();
            // The ~/ prefix is resolved against the application's base path.
            return Redirect("~/Roller/Alarms/AlarmSetting?workOrderId="+workOrder.Id.ToString());
        }
    }
}
