/*
 * Vehicle model input for create and update, and the output that only adds the id; both map to and
 * from EngineeringVehicleModel.
 */
using System;

namespace Zalvotia.Ics.Roller.Bases.Dtos;

public class CreateUpdateEngineeringVehicleModelDto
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

public class EngineeringVehicleModelDto : CreateUpdateEngineeringVehicleModelDto
{
    public Guid Id { get; set; }
}
