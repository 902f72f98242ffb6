namespace Zalvotia.Ics.Roller.Enums;

/// <summary>
/// 行驶方向
/// </summary>
public enum RollerDirection
{
    Forward = 1,
    Backward = 2
}
