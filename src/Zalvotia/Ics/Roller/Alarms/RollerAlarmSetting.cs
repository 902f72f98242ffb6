/*
 * Entity for one alarm setting of a work order, for a layer and record type, with speed,
 * temperature, count bounds and timing values, written from CreateUpdateRollerAlarmSettingDto.
 */
using System;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Alarms;

/// <summary>
/// 报警设置
/// </summary>
public class RollerAlarmSetting : Entity<Guid>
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
