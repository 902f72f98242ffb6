/*
 * Alarm kinds; no member is 0, so 0 marks an unset filter.
 */
namespace Zalvotia.Ics.Roller.WorkOrders;

/// <summary>
/// 报警类型：速度、温度、遍数
/// </summary>
public enum RollerWorkOrderAlarmType
{
    Speed = 1,
    Temperature = 2,
    Count = 3
}
