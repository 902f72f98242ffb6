/*
 * Road shape with two point lists and lane values; the create and update types add nothing to the
 * base.
 */
using System.Collections.Generic;

namespace Zalvotia.Ics.Roller.WorkOrders.Dtos;

/// <summary>
/// 工单道路：两条边线的坐标点与车道
/// </summary>
public class RollerWorkOrderRoadDto
{
    public List<double[]> Path { get; set; }

    public List<double[]> Path2 { get; set; }

    public double[] Lanes { get; set; }
}

public class CreateRollerWorkOrderRoadDto : RollerWorkOrderRoadDto
{
}

public class UpdateRollerWorkOrderRoadDto : RollerWorkOrderRoadDto
{
}
