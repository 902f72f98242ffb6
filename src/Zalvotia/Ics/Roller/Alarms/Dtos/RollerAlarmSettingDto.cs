/*
 * Input and output shapes for per-work-order alarm settings; entity mapping leaves WorkOrderName
 * null, and RollerAlarmSettingAppService.GetAsync fills it, while its list does not.
 */
using System;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Alarms.Dtos;

public class CreateUpdateRollerAlarmSettingDto
{
    public Guid WorkOrderId { get; set; }

    public RollerLayerIndex LayerIndex { get; set; }

    public RollerWorkOrderRecordType RecordType { get; set; }

    public double Speed { get; set; }

    public double Temperature { get; set; }

    public double MinCount { get; set; }

    public double MaxCount { get; set; }

    public int Interval { get; set; }

    public int AlarmMinTime { get; set; }

    public string Remark { get; set; }
}

public class RollerAlarmSettingDto : CreateUpdateRollerAlarmSettingDto
{
    public Guid Id { get; set; }

    /// <summary>
    /// 工单名称，仅用于显示
    /// </summary>
    public string WorkOrderName { get; set; }
}
