/*
 * Edits one alarm setting in a modal. Id is bound from the query on GET and from the hidden field
 * on POST. OnGetAsync loads the setting and maps it into the view model; OnPostAsync maps the form
 * back into an update DTO and sends it with the same Id.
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

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmSetting
{
    [Authorize]
    public class EditModalModel : RollerPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }
        
        [BindProperty]
        public CreateEditRollerAlarmSettingViewModel ViewModel { get; set; }

        private readonly IRollerAlarmSettingAppService _service;

        public EditModalModel(IRollerAlarmSettingAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var output = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<RollerAlarmSettingDto, CreateEditRollerAlarmSettingViewModel>(output);
        }
        
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var mapped = ObjectMapper.Map<CreateEditRollerAlarmSettingViewModel, CreateUpdateRollerAlarmSettingDto>(ViewModel);
            // Returns 204 No Content with no body once the update call completes.
            await _service.UpdateAsync(Id,mapped);
            return NoContent();
        }
    }
}
