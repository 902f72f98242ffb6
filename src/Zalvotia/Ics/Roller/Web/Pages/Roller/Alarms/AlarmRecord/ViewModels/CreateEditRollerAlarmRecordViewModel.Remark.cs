using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Roller.Alarms;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Roller.Alarms.Dtos;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmRecord.ViewModels
{
    /// <summary>
    /// Alarm record fields shown and posted by the close modal.
    /// </summary>
    public partial class CreateEditRollerAlarmRecordViewModel
    {
        // AlarmTime, K, IsClosed, CloseTime, CloserId and CloserName are declared in the other part.
        public string Remark { get; set; }
    }
}
