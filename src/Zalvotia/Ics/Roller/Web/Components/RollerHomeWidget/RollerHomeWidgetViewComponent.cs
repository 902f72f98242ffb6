/*
 * Renders the roller home dashboard widget, declaring its own script and the ECharts script as
 * dependencies. The view gets the current tenant's work order id and a CSS style string.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.Echarts;
using Zalvotia.Ics.Roller.WorkOrders;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Roller.Web.Components.RollerHomeWidget
{
    [Widget(
        ScriptFiles = ["/Components/RollerHomeWidget/index.js"],
        ScriptTypes = [typeof(EchartsScriptContributor)])]
    public class RollerHomeWidgetViewComponent : AbpViewComponent
    {
        private readonly IRollerWorkOrderAppService _workOrderService;

        public RollerHomeWidgetViewComponent(IRollerWorkOrderAppService workOrderService)
        {
            _workOrderService = workOrderService;
        }

        public async Task<IViewComponentResult> InvokeAsync(string style)
        {
            var workOrder = await _workOrderService.GetTenantAsync();

            // A null or empty style falls back to "height:30rem", so a caller that passes nothing
            // still gets a visible chart area.
            var option = new RollerHomeWidgetOption
            {
                Style = string.IsNullOrEmpty(style) ? "height:30rem" : style,
                WorkOrderId = workOrder.Id
            };

            // The app-relative path points at one fixed Razor file, so the view is found no matter
            // where the component is invoked from.
            return View("~/Components/RollerHomeWidget/Default.cshtml", option);
        }
    }

    public class RollerHomeWidgetOption
    {
        public string Style { get; set; }

        public System.Guid WorkOrderId { get; set; }
    }
}
