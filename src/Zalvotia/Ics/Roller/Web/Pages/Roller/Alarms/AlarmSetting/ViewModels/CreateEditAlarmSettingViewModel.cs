/*
 * Holds the create or edit form fields for an alarm setting tied to a work order, each labelled by
 * its Display Name key, with none marked required.
 */
using Zalvotia.Ics.Roller.WorkOrders;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmSetting.ViewModels
{
    public class CreateEditAlarmSettingViewModel
    {
        [Display(Name = "AlarmSettingWorkOrderId")]
        public Guid WorkOrderId { get; set; }


        [Display(Name = "AlarmSettingRecordType")]
        public RollerWorkOrderRecordType RecordType { get; set; }

        [Display(Name = "AlarmSettingSpeed")]
        public double Speed { get; set; }

        [Display(Name = "AlarmSettingTemperature")]
        public double Temperature { get; set; }

        /// <summary>
        /// Remark is the only reference-type field, so it stays null when not supplied.
        /// </summary>
        [Display(Name = "AlarmSettingRemark")]
        public string Remark { get; set; }
    }
}
