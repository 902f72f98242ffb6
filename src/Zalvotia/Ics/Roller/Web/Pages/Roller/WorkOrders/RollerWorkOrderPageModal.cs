using System;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Zalvotia.Ics.Roller.Web.Pages.Roller;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders.RollerWorkOrder.ViewModels;
using Microsoft.AspNetCore.Authorization;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders;

/// <summary>
/// 工单模态框
/// </summary>
public class RollerWorkOrderPageModal:RollerPageModel
{
    /// <summary>
    /// 工单ID
    /// </summary>
    [BindProperty(SupportsGet = true), HiddenInput]
    public Guid WorkOrderId { get; set; }

    /// <summary>
    /// 图层显示项
    /// </summary>
    public RollerLayerIndex CurrentLayerIndex { get; set; }

    /// <summary>
    /// 工单表单
    /// </summary>
    [BindProperty]
    public CreateEditRollerWorkOrderViewModel ViewModel { get; set; }
}
