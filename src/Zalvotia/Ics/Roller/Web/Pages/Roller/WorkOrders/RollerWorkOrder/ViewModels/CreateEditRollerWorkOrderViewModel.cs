/*
 * Form model holding only the work order name, labelled by the RollerWorkOrderName display key.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders.RollerWorkOrder.ViewModels
{
    //编辑、新增 视图模型
    public class CreateEditRollerWorkOrderViewModel
    {
        [Display(Name = "RollerWorkOrderName")]
        public string Name { get; set; }
    }
}
