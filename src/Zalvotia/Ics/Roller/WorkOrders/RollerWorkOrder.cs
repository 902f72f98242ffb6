/*
 * Work order entity, tied to a tenant through TenantId.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Roller.WorkOrders;

/// <summary>
/// 工单
/// </summary>
public class RollerWorkOrder : Entity<Guid>
{
    public Guid? TenantId { get; set; }

    /// <summary>
    /// Local time, set when the entity is constructed; update mapping never overwrites it.
    /// </summary>
    public DateTime CreationTime { get; set; } = DateTime.Now;

    public string Name { get; set; }
}
