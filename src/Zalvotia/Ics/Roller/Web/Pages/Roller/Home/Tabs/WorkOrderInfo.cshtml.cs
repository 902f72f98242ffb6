/*
 * Razor page model that loads one work order, by the WorkOrderId bound from the request, through
 * IRollerWorkOrderAppService.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Roller.WorkOrders;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Home.Tabs
{
    /// <summary>
    /// 工单信息：WorkOrderId 不存在时为 404
    /// </summary>
    public class WorkOrderInfoModel : RollerPageModel
    {
        /// <summary>
        /// SupportsGet lets GET requests bind it; when it is absent it is Guid.Empty, which finds
        /// nothing and throws like any unknown id.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public Guid WorkOrderId { get; set; }

        public RollerWorkOrderDto WorkOrder { get; set; }

        private readonly IRollerWorkOrderAppService _service;

        public WorkOrderInfoModel(IRollerWorkOrderAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            // The base GetAsync does not filter by tenant.
            WorkOrder = await _service.GetAsync(WorkOrderId);
        }
    }
}
