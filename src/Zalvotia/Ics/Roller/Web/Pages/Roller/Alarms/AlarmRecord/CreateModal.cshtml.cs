/*
 * Saves a new alarm record from a submitted form. Model binding fills ViewModel from the post,
 * ABP's object mapper turns it into the create/update DTO, and the application service stores it.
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
    public class CreateModalModel : RollerPageModel
    {
        private readonly IRollerAlarmRecordAppService _service;
        [BindProperty]
        public CreateEditRollerAlarmRecordViewModel ViewModel { get; set; }

        public CreateModalModel(IRollerAlarmRecordAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditRollerAlarmRecordViewModel, CreateUpdateRollerAlarmRecordDto>(ViewModel);
            await _service.CreateAsync(dto).ConfigureAwait(false);
            // The response is 204 with an empty body, so the caller only learns that the create
            // finished.
            return NoContent();
        }
    }
}
