/*
 * Device input with its work order and name, and the output that adds the id.
 */
using System;

namespace Zalvotia.Ics.Roller.WorkOrders.Dtos;

public class CreateUpdateRollerWorkOrderDeviceDto
{
    public Guid WorkOrderId { get; set; }

    public string Name { get; set; }
}

public class RollerWorkOrderDeviceDto : CreateUpdateRollerWorkOrderDeviceDto
{
    public Guid Id { get; set; }
}
