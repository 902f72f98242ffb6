namespace Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders.Device.ViewModels
{
    // Named by the mapping profile; its page belongs to the larger program.
    public class CreateEditRollerWorkOrderDeviceViewModel
    {
    }
}
