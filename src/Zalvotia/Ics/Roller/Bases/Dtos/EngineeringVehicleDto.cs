/*
 * Engineering vehicle input for create and update, and the output that only adds the id.
 */
using System;

namespace Zalvotia.Ics.Roller.Bases.Dtos;

public class CreateUpdateEngineeringVehicleDto
{
    public Guid ModelId { get; set; }

    public string Name { get; set; }

    public string Code { get; set; }

    public string ConstructionUnit { get; set; }

    public string Remark { get; set; }
}

public class EngineeringVehicleDto : CreateUpdateEngineeringVehicleDto
{
    public Guid Id { get; set; }
}
