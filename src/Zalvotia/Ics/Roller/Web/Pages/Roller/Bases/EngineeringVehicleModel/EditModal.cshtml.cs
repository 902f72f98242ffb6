/*
 * Edits one engineering vehicle model in a modal. OnGetAsync loads the record for the Id in the
 * query and maps it into the view model. OnPostAsync maps the posted form into an update DTO and
 * sends it with the Id carried back in a hidden field, answering 204 No Content.
 */
using Zalvotia.Ics.Roller.Web.Pages.Roller.Bases.EngineeringVehicleModel.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Roller.Bases;
using Zalvotia.Ics.Roller.Bases.Dtos;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Bases.EngineeringVehicleModel
{
    [Authorize]
    public class EditModalModel : RollerPageModel
    {
        /// <summary>
        /// SupportsGet lets the same Id bind from the query on GET and from the hidden input on
        /// POST.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }
        
        [BindProperty]
        public CreateEditEngineeringVehicleModelViewModel ViewModel { get; set; }

        private readonly IEngineeringVehicleModelAppService _service;

        public EditModalModel(IEngineeringVehicleModelAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var output = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<EngineeringVehicleModelDto, CreateEditEngineeringVehicleModelViewModel>(output);
        }
        
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var mapped = ObjectMapper.Map<CreateEditEngineeringVehicleModelViewModel, CreateUpdateEngineeringVehicleModelDto>(ViewModel);
            await _service.UpdateAsync(Id,mapped);
            return NoContent();
        }
    }
}
