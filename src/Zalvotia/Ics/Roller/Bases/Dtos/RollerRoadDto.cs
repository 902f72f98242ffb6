namespace Zalvotia.Ics.Roller.Bases.Dtos;

// Named by the web mapping profile; no page of this module edits roads.
public class RollerRoadDto
{
}

public class CreateUpdateRollerRoadDto
{
}
