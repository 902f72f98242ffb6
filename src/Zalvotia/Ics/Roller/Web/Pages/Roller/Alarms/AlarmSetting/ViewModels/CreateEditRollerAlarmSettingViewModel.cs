using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Roller.Alarms;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Roller.Alarms.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmSetting.ViewModels
{
    //编辑、新增 视图模型
    public class CreateEditRollerAlarmSettingViewModel
    {
        /// <summary>
        /// 工单Id
        /// </summary>
        [HiddenInput]
        [Display(Name = "AlarmSettingWorkOrderId")]
        public Guid WorkOrderId { get; set; }
        
        /// <summary>
        /// 工单编号
        /// </summary>
        [ReadOnlyInput]
        [Display(Name = "AlarmSettingWorkOrderId")]
        public string WorkOrderName { get; set; }

        /// <summary>
        /// 轧辊排序标识
        /// </summary>
        [Display(Name = "AlarmSettingLayerIndex")]
        public RollerLayerIndex LayerIndex { get; set; }

        /// <summary>
        /// 记录类型
        /// </summary>
        [Display(Name = "AlarmSettingRecordType")]
        public RollerWorkOrderRecordType RecordType { get; set; }

        /// <summary>
        /// 速度
        /// </summary>
        [Display(Name = "AlarmSettingSpeed")]
        public double Speed { get; set; }

        /// <summary>
        /// 温度
        /// </summary>
        [Display(Name = "AlarmSettingTemperature")]
        public double Temperature { get; set; }

        /// <summary>
        /// 最小t值
        /// </summary>
        [Display(Name = "AlarmSettingMinCount")]
        public double MinCount { get; set; }

        /// <summary>
        /// 最大t值
        /// </summary>
        [Display(Name = "AlarmSettingMaxCount")]
        public double MaxCount { get; set; }

        /// <summary>
        /// 报警间隔（秒）
        /// </summary>
        [Display(Name = "AlarmSettingInterval")]
        public int Interval { get; set; }

        /// <summary>
        /// 报警确认时间
        /// </summary>
        [Display(Name = "AlarmSettingAlarmMinTime")]
        public int AlarmMinTime { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Display(Name = "AlarmSettingRemark")]
        public string Remark { get; set; }
                
    }
}
