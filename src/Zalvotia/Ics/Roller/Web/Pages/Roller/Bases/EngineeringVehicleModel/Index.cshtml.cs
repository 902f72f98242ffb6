/*
 * Backs the engineering vehicle model list page; its GET handler does no work.
 */
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Bases.EngineeringVehicleModel
{
    public class IndexModel : RollerPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }
}
