/*
 * Entity for one alarm on a device of a work order, with its readings and position, plus closing
 * fields that only CloseAsync sets, because create and update inputs lack them.
 */
using System;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Alarms;

/// <summary>
/// 报警记录
/// </summary>
public class RollerAlarmRecord : Entity<Guid>
{
    /// <summary>
    /// A bare Guid with no navigation property, matched by value in the list filter.
    /// </summary>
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

    /// <summary>
    /// A K filter in GetListAsync keeps records whose K is at or above the filter value.
    /// </summary>
    public double K { get; set; }

    public double L { get; set; }

    /// <summary>
    /// Inclusive lower bound and day-based upper bound in GetListAsync both compare against this.
    /// </summary>
    public DateTime AlarmTime { get; set; }

    public bool IsClosed { get; set; }

    public Guid? CloserId { get; set; }

    public string CloserName { get; set; }

    public DateTime? CloseTime { get; set; }

    public string Remark { get; set; }
}
