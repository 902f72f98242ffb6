/*
 * Alarm record data shapes: the create/update input carries readings and position, the full DTO
 * adds the id and closing state, a separate input carries only the closing fields, and the filter
 * holds list criteria.
 */
using System;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Alarms.Dtos;

/// <summary>
/// Used for both create and update, and mapped whole onto RollerAlarmRecord, so on update every
/// field here replaces the stored value.
/// </summary>
public class CreateUpdateRollerAlarmRecordDto
{
    public Guid WorkOrderId { get; set; }

    public Guid DeviceId { get; set; }

    public RollerLayerIndex LayerIndex { get; set; }

    public RollerWorkOrderRecordType RecordType { get; set; }

    public RollerWorkOrderAlarmType AlarmType { get; set; }

    public double AlarmSpeed { get; set; }

    public double AlarmTemperature { get; set; }

    public string DeviceNo { get; set; }

    public double Speed { get; set; }

    public double Temperature { get; set; }

    public double Lat { get; set; }

    public double Lng { get; set; }

    public RollerDirection Direction { get; set; }

    public double K { get; set; }

    public double L { get; set; }

    public DateTime AlarmTime { get; set; }
}

/// <summary>
/// 关闭报警
/// </summary>
public class CloseRollerAlarmRecordDto
{
    /// <summary>
    /// CloseAsync maps every field of this class onto the record, so a field the caller leaves out
    /// is written as its default: IsClosed false, CloserName null, CloseTime DateTime.MinValue.
    /// </summary>
    public bool IsClosed { get; set; }

    public Guid? CloserId { get; set; }

    public string CloserName { get; set; }

    public DateTime CloseTime { get; set; }

    public string Remark { get; set; }
}

public class RollerAlarmRecordDto : CreateUpdateRollerAlarmRecordDto
{
    public Guid Id { get; set; }

    public bool IsClosed { get; set; }

    public Guid? CloserId { get; set; }

    public string CloserName { get; set; }

    /// <summary>
    /// Nullable because create and update inputs have no CloseTime; it is null until the record
    /// goes through CloseAsync.
    /// </summary>
    public DateTime? CloseTime { get; set; }

    public string Remark { get; set; }
}

/// <summary>
/// 查询条件：每个字段只在有值时限制结果，空 Guid 与 0 视为未设置
/// </summary>
public class RollerAlarmRecordFilterDto
{
    public Guid WorkOrderId { get; set; }

    public DateTime? StartAlarmTime { get; set; }

    public DateTime? EndAlarmTime { get; set; }

    /// <summary>
    /// Not nullable, so its zero value is what means unset.
    /// </summary>
    public RollerLayerIndex LayerIndex { get; set; }

    public RollerDirection? Direction { get; set; }

    public RollerWorkOrderRecordType? RecordType { get; set; }

    public RollerWorkOrderAlarmType? AlarmType { get; set; }

    public Guid? DeviceId { get; set; }

    /// <summary>
    /// Records with K at or above this value are kept; 0 turns the filter off.
    /// </summary>
    public double K { get; set; }
}
