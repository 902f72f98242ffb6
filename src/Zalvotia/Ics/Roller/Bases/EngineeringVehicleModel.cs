/*
 * Vehicle model entity with type, supplier, code and three dimensions stored as doubles, written
 * from CreateUpdateEngineeringVehicleModelDto.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Roller.Bases;

/// <summary>
/// 工程车型号
/// </summary>
public class EngineeringVehicleModel : Entity<Guid>
{
    public EngineeringVehicleTypeEnum VehicleType { get; set; }

    public string Name { get; set; }

    public string Supplier { get; set; }

    public string ModelCode { get; set; }

    public double Length { get; set; }

    public double Width { get; set; }

    public double Height { get; set; }

    public string Remark { get; set; }
}
