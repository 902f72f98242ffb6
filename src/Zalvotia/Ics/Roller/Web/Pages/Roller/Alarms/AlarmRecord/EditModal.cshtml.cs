/*
 * Loads one alarm record into a form and saves the edited form back. On GET, Id fetches the
 * record's DTO, which is mapped into ViewModel. On POST, the bound ViewModel is mapped to the
 * create/update DTO and passed with Id to the update call, which answers 204.
 */
using Zalvotia.Ics.Roller.Alarms;
using Zalvotia.Ics.Roller.Alarms.Dtos;
using Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmRecord.ViewModels;
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmRecord
{
    [Authorize]
    public class EditModalModel : RollerPageModel
    {
        private readonly IRollerAlarmRecordAppService _service;
        /// <summary>
        /// SupportsGet lets Id bind on the GET as well as the POST. HiddenInput renders it as a
        /// hidden field, so the form posts the same Id back for the update.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditRollerAlarmRecordViewModel ViewModel { get; set; }

        public EditModalModel(IRollerAlarmRecordAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id).ConfigureAwait(false);
            ViewModel = ObjectMapper.Map<RollerAlarmRecordDto, CreateEditRollerAlarmRecordViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditRollerAlarmRecordViewModel, CreateUpdateRollerAlarmRecordDto>(ViewModel);
            await _service.UpdateAsync(Id, dto).ConfigureAwait(false);
            return NoContent();
        }
    }
}
