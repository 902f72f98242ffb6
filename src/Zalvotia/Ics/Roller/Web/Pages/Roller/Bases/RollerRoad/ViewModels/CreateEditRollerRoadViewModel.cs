namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Bases.RollerRoad.ViewModels
{
    // Named by the mapping profile; its page belongs to the larger program.
    public class CreateEditRollerRoadViewModel
    {
    }
}
