using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Roller.Resources;
using Zalvotia.Ics.Roller.Commons;
using Zalvotia.Ics.Roller.Alarms;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Roller.Alarms.Dtos;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmRecord.ViewModels
{
    /// <summary>
    /// Alarm record fields shown and posted by the close modal.
    /// </summary>
    public class CreateEditRollerAlarmRecordViewModel
    {
        public DateTime AlarmTime { get; set; }
        public double K { get; set; }
        public bool IsClosed { get; set; }
        public DateTime? CloseTime { get; set; }
        public Guid? CloserId { get; set; }

        public string? CloserName { get; set; }
        public string? Remark { get; set; }
    }
}
