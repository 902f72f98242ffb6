/*
 * Entity for one named device of a work order.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Roller.WorkOrders;

/// <summary>
/// 工单设备
/// </summary>
public class RollerWorkOrderDevice : Entity<Guid>
{
    public Guid WorkOrderId { get; set; }

    public string Name { get; set; }
}
