namespace Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders.Road.ViewModels
{
    /// <summary>
    /// 道路表单：Path、Path2 为坐标点列表的 JSON 文本，Lanes 为数组的 JSON 文本
    /// </summary>
    public class EditRollerWorkOrderRoadViewModel
    {
        public string Path { get; set; }

        public string Path2 { get; set; }

        public string Lanes { get; set; }
    }

    public class CreateRollerWorkOrderRoadViewModel : EditRollerWorkOrderRoadViewModel
    {
    }
}
