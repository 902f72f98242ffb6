/*
 * Engineering vehicle entity; ModelId is stored as a bare Guid with no navigation property.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Roller.Bases;

/// <summary>
/// 工程车
/// </summary>
public class EngineeringVehicle : Entity<Guid>
{
    public Guid ModelId { get; set; }

    public string Name { get; set; }

    public string Code { get; set; }

    public string ConstructionUnit { get; set; }

    public string Remark { get; set; }
}
