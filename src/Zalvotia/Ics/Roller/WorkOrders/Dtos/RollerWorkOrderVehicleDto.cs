namespace Zalvotia.Ics.Roller.WorkOrders.Dtos;

// Named by the web mapping profile; no page of this module edits work order vehicles.
public class RollerWorkOrderVehicleDto
{
}

public class CreateUpdateRollerWorkOrderVehicleDto
{
}
