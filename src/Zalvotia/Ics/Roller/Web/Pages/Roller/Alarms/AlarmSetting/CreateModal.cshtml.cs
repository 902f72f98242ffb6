/*
 * Creates an alarm setting for one work order through a modal. The work order id arrives in the
 * query string, and OnGetAsync looks that work order up to seed the view model with its id and
 * name. OnPostAsync maps the posted view model into a create DTO, calls the service and answers
 * 204 No Content.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Roller.Alarms;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Roller.Alarms.Dtos;
using Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmSetting.ViewModels;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmSetting
{
    [Authorize]
    public class CreateModalModel : RollerPageModel
    {
        /// <summary>
        /// SupportsGet lets the GET request bind this from the query; the create call uses the
        /// WorkOrderId posted in the view model.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public Guid WorkOrderId { get; set; }
        
        [BindProperty]
        public CreateEditRollerAlarmSettingViewModel ViewModel { get; set; }

        private readonly IRollerAlarmSettingAppService _service;

        private readonly IRollerWorkOrderAppService _workOrderAppService;
        
        public CreateModalModel(IRollerAlarmSettingAppService service, IRollerWorkOrderAppService workOrderAppService)
        {
            _service = service;
            _workOrderAppService = workOrderAppService;
        }
        
        public async virtual Task OnGetAsync()
        {
            // The id copied into the view model comes from the fetched work order, so it matches a
            // record the service returned.
            var workOrder = await _workOrderAppService.GetAsync(WorkOrderId);
            ViewModel = new CreateEditRollerAlarmSettingViewModel
            {
                WorkOrderId = workOrder.Id,
                WorkOrderName = workOrder.Name
            };
        }
        
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var mapped = ObjectMapper.Map<CreateEditRollerAlarmSettingViewModel, CreateUpdateRollerAlarmSettingDto>(ViewModel);
            await _service.CreateAsync(mapped);
            return NoContent();
        }
    }
}
