/*
 * Shows one alarm record in a modal and closes it. OnGetAsync loads the record by Id and maps it
 * into the view model. While the record is still open, it pre-fills the close time with the
 * server's local time and the closer name with the signed-in user. OnPostAsync maps the posted
 * form into a close DTO and sends it to the service with the same Id, answering 204 No Content.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Roller.Alarms;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Roller.Alarms.Dtos;
using Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmRecord.ViewModels;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmRecord
{
    [Authorize]
    public class CloseModalModel : RollerPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }
        
        [BindProperty]
        public CreateEditRollerAlarmRecordViewModel ViewModel { get; set; }
        
        /// <summary>
        /// Reads ViewModel, so it only works after OnGetAsync or form binding has set it.
        /// </summary>
        public bool CloseMode => !ViewModel.IsClosed;

        private readonly IRollerAlarmRecordAppService _service;

        public CloseModalModel(IRollerAlarmRecordAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var output = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<RollerAlarmRecordDto, CreateEditRollerAlarmRecordViewModel>(output);
            if (!ViewModel.IsClosed)
            {
                ViewModel.CloseTime = DateTime.Now;
                ViewModel.CloserName = CurrentUser.Name;
            }
        }
        
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var mapped = ObjectMapper.Map<CreateEditRollerAlarmRecordViewModel, CloseRollerAlarmRecordDto>(ViewModel);
            // The closed flag and the closer id are set here rather than taken from the form;
            // .Value needs the signed-in user to have an id.
            mapped.IsClosed = true;
            mapped.CloserId = CurrentUser.Id.Value;
            await _service.CloseAsync(Id,mapped);
            return NoContent();
        }
    }
}
