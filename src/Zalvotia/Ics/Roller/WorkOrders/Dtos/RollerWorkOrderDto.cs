/*
 * Input takes only the name; the output adds the id and the creation time set on the entity.
 */
using System;

namespace Zalvotia.Ics.Roller.WorkOrders.Dtos;

public class CreateUpdateRollerWorkOrderDto
{
    public string Name { get; set; }
}

public class RollerWorkOrderDto : CreateUpdateRollerWorkOrderDto
{
    public Guid Id { get; set; }

    public DateTime CreationTime { get; set; }
}
