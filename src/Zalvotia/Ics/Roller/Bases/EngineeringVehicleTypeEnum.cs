namespace Zalvotia.Ics.Roller.Bases;

/// <summary>
/// 工程车类型
/// </summary>
public enum EngineeringVehicleTypeEnum
{
    Roller = 1,
    Paver = 2
}
