/*
 * Creates an engineering vehicle through a modal. There is no GET handler, so nothing is
 * preloaded; OnPostAsync maps the bound view model into a create DTO, calls the service and
 * answers 204 No Content.
 */
using Zalvotia.Ics.Roller.Web.Pages.Roller.Bases.EngineeringVehicle.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Roller.Bases;
using Zalvotia.Ics.Roller.Bases.Dtos;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Bases.EngineeringVehicle
{
    [Authorize]
    public class CreateModalModel : RollerPageModel
    {
        
        /// <summary>
        /// Filled only by form binding on POST; it stays unset while the empty form is shown.
        /// </summary>
        [BindProperty]
        public CreateEditEngineeringVehicleViewModel ViewModel { get; set; }

        private readonly IEngineeringVehicleAppService _service;

        public CreateModalModel(IEngineeringVehicleAppService service)
        {
            _service = service;
        }
        
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var mapped = ObjectMapper.Map<CreateEditEngineeringVehicleViewModel, CreateUpdateEngineeringVehicleDto>(ViewModel);
            await _service.CreateAsync(mapped);
            return NoContent();
        }
    }
}
