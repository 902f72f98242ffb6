/*
 * Holds the fields of an alarm record for a create or edit form, each labelled by the key in its
 * Display attribute. No property carries a validation attribute, so any value binds, and fields
 * left unbound keep their defaults: Guid.Empty for the ids, zero for the numbers and enums,
 * DateTime.MinValue for AlarmTime and null for DeviceNo.
 */
using Zalvotia.Ics.Roller.WorkOrders;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmRecord.ViewModels
{
    public class CreateEditAlarmRecordViewModel
    {
        [Display(Name = "AlarmRecordWorkOrderId")]
        public Guid WorkOrderId { get; set; }


        [Display(Name = "AlarmRecordDeviceId")]
        public Guid DeviceId { get; set; }


        [Display(Name = "AlarmRecordRecordType")]
        public RollerWorkOrderRecordType RecordType { get; set; }


        [Display(Name = "AlarmRecordAlarmType")]
        public RollerWorkOrderAlarmType AlarmType { get; set; }

        /// <summary>
        /// The Alarm-prefixed speed and temperature are separate doubles from the plain Speed and
        /// Temperature below, and nothing here ties the two pairs to each other.
        /// </summary>
        [Display(Name = "AlarmRecordAlarmSpeed")]
        public double AlarmSpeed { get; set; }

        [Display(Name = "AlarmRecordAlarmTemperature")]
        public double AlarmTemperature { get; set; }

        [Display(Name = "AlarmRecordDeviceNo")]
        public string DeviceNo { get; set; }

        [Display(Name = "AlarmRecordSpeed")]
        public double Speed { get; set; }

        [Display(Name = "AlarmRecordTemperature")]
        public double Temperature { get; set; }

        [Display(Name = "AlarmRecordLat")]
        public double Lat { get; set; }

        [Display(Name = "AlarmRecordLng")]
        public double Lng { get; set; }

        [Display(Name = "AlarmRecordDirection")]
        public int Direction { get; set; }

        [Display(Name = "AlarmRecordK")]
        public double K { get; set; }

        [Display(Name = "AlarmRecordL")]
        public double L { get; set; }

        [Display(Name = "AlarmRecordAlarmTime")]
        public DateTime AlarmTime { get; set; }
    }
}
