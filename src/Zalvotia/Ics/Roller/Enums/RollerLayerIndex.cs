namespace Zalvotia.Ics.Roller.Enums;

/// <summary>
/// 层位：路面的下面层、中面层、上面层
/// </summary>
public enum RollerLayerIndex
{
    Bottom = 1,
    Middle = 2,
    Top = 3
}
