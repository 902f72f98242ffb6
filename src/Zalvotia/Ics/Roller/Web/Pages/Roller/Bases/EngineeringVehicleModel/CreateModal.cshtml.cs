/*
 * Creates an engineering vehicle model through a modal. Without a GET handler nothing is
 * preloaded; OnPostAsync maps the bound view model into a create DTO, passes it to the service and
 * answers 204 No Content.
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
    public class CreateModalModel : RollerPageModel
    {
        
        /// <summary>
        /// Set only by form binding on POST; unset while the blank form is shown.
        /// </summary>
        [BindProperty]
        public CreateEditEngineeringVehicleModelViewModel ViewModel { get; set; }

        private readonly IEngineeringVehicleModelAppService _service;

        public CreateModalModel(IEngineeringVehicleModelAppService service)
        {
            _service = service;
        }
        
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var mapped = ObjectMapper.Map<CreateEditEngineeringVehicleModelViewModel, CreateUpdateEngineeringVehicleModelDto>(ViewModel);
            await _service.CreateAsync(mapped);
            return NoContent();
        }
    }
}
