namespace Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders.RollerWorkOrderVehicle.ViewModels
{
    // Named by the mapping profile; its page belongs to the larger program.
    public class CreateEditRollerWorkOrderVehicleViewModel
    {
    }
}
