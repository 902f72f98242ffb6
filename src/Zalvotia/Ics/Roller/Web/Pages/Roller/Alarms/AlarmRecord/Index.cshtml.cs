/*
 * Prepares the alarm record list page: a device dropdown and a default filter. OnGetAsync gets a
 * work order from GetTenantAsync, loads that work order's devices and turns each into a select
 * item. It then builds a filter spanning roughly the last month. Filter is not bound from the
 * request, so it only carries these defaults into the page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.Roller.Enums;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.Roller.Alarms.Dtos;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmRecord
{
    [Authorize]
    public class IndexModel : RollerPageModel
    {
        /*查询条件*/
        public FilterModel Filter { get; set; }

        public List<SelectListItem> DeviceList { get; set; }

        private readonly IRollerWorkOrderAppService _workOrderService;
        private readonly IRollerWorkOrderDeviceAppService _deviceService;

        public IndexModel(
            IRollerWorkOrderAppService workOrderService, 
            IRollerWorkOrderDeviceAppService deviceService
            )
        {
            _workOrderService = workOrderService;
            _deviceService = deviceService;
        }

        public virtual async Task OnGetAsync()
        {

            var workOrder = await _workOrderService.GetTenantAsync();
            var deviceList = await _deviceService.GetAllListAsync(workOrder.Id);

            // Each item shows the device name and carries the device Id as a string value; an
            // empty device list gives an empty dropdown.
            DeviceList = deviceList
                .Items
                .Select(item => new SelectListItem(item.Name, item.Id.ToString()))
                .ToList();

            // Both bounds are midnight values from DateTime.Today. AddMonths clamps to the month's
            // last day, so on the 31st after a 30-day month the start is the 30th plus one day,
            // which is the 1st of the current month.
            Filter = new FilterModel
            {
                StartAlarmTime = DateTime.Today.AddMonths(-1).AddDays(1),
                EndAlarmTime = DateTime.Today
            };
        }

        /// <summary>
        /// Nullable members stay null unless set; WorkOrderId, LayerIndex and K always hold a
        /// value, which defaults to Guid.Empty, the enum's zero value and 0.
        /// </summary>
        public class FilterModel
        {
            [Display(Name = "AlarmRecordWorkOrderId")]
            public Guid WorkOrderId { get; set; }

            [Display(Name = "AlarmRecordAlarmTime")]
            public DateTime? StartAlarmTime { get; set; }

            [Display(Name = "AlarmRecordAlarmTime")]
            public DateTime? EndAlarmTime { get; set; }

            [Display(Name = "AlarmRecordLayerIndex")]
            public RollerLayerIndex LayerIndex { get; set; }

            [Display(Name = "AlarmRecordDirection")]
            public RollerDirection? Direction { get; set; }

            [Display(Name = "AlarmRecordRecordType")]
            public RollerWorkOrderRecordType? RecordType { get; set; }

            [Display(Name = "AlarmRecordAlarmType")]
            public RollerWorkOrderAlarmType? AlarmType { get; set; }

            [Display(Name = "AlarmRecordDeviceId")]
            public Guid? DeviceId { get; set; }

            [Display(Name = "AlarmRecordK")]
            public double K { get; set; }
        }
    }
}
