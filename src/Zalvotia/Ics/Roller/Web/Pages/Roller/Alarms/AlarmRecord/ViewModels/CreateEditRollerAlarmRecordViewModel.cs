/*
 * Holds the fields of one alarm record as shown in a form, including the closing details that the
 * close modal fills in and posts back. Only the closing fields carry validation: IsClosed,
 * CloserId, CloserName, CloseTime, Reason, TreatmentMethod and Result are [Required], and the text
 * ones are capped by [MaxLength].
 */
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.Localization;
using Zalvotia.Ics.Roller.WorkOrders;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmRecord.ViewModels
{
    // 用于新建编辑时，传参
    public partial class CreateEditRollerAlarmRecordViewModel
    {
        [Display(Name = "AlarmRecordWorkOrderId")]
        public Guid WorkOrderId { get; set; }

        [Display(Name = "AlarmRecordDeviceId")]
        public Guid DeviceId { get; set; }

        [Display(Name = "AlarmRecordLayerIndex")]
        public RollerLayerIndex LayerIndex { get; set; }

        [Display(Name = "AlarmRecordRecordType")]
        public RollerWorkOrderRecordType RecordType { get; set; }

        [Display(Name = "AlarmRecordAlarmType")]
        public RollerWorkOrderAlarmType AlarmType { get; set; }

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

        /// <summary>
        /// Direction is a plain int here, not an enum.
        /// </summary>
        [Display(Name = "AlarmRecordDirection")]
        public int Direction { get; set; }

        [Display(Name = "AlarmRecordK")]
        public double K { get; set; }

        [Display(Name = "AlarmRecordL")]
        public double L { get; set; }

        /// <summary>
        /// AlarmTime is a non-nullable DateTime, unlike the nullable time bounds of the list page
        /// filter.
        /// </summary>
        [Display(Name = "AlarmRecordAlarmTime")]
        public DateTime AlarmTime { get; set; }

        [Display(Name = "AlarmRecordIsClosed")]
        [Required]
        public bool IsClosed { get; set; }

        /// <summary>
        /// Nullable, so [Required] fails validation when no value is posted. On the non-nullable
        /// bool and DateTime members, [Required] can never fail, since they never hold null.
        /// </summary>
        [Display(Name = "AlarmRecordCloserId")]
        [Required]
        public Guid? CloserId { get; set; }

        /// <summary>
        /// Limited to 64 characters; the close modal pre-fills it with the current user's name.
        /// </summary>
        [Display(Name = "AlarmRecordCloserName")]
        [Required]
        [MaxLength(64)]
        public string CloserName { get; set; }

        [Display(Name = "AlarmRecordCloseTime")]
        [Required]
        public DateTime CloseTime { get; set; }

        /// <summary>
        /// Reason, TreatmentMethod and Result each allow at most 512 characters.
        /// </summary>
        [Display(Name = "AlarmRecordReason")]
        [Required]
        [MaxLength(512)]
        public string Reason { get; set; }

        [Display(Name = "AlarmRecordTreatmentMethod")]
        [Required]
        [MaxLength(512)]
        public string TreatmentMethod { get; set; }

        [Display(Name = "AlarmRecordResult")]
        [Required]
        [MaxLength(512)]
        public string Result { get; set; }
    }
}
