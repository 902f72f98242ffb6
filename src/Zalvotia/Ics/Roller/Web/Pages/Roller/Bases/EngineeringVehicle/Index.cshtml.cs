/*
 * Backs the engineering vehicle list page; its GET handler does no work.
 */
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Bases.EngineeringVehicle
{
    public class IndexModel : RollerPageModel
    {
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }
}
