/*
 * Alarm setting service: base CRUD plus a list by work order, with the single read adding the work
 * order's name.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Roller.Alarms.Dtos;

namespace Zalvotia.Ics.Roller.Alarms;

public class RollerAlarmSettingAppService
    : RollerCrudAppService<RollerAlarmSetting, RollerAlarmSettingDto, CreateUpdateRollerAlarmSettingDto>,
        IRollerAlarmSettingAppService
{
    public RollerAlarmSettingAppService(RollerDbContext dbContext, IObjectMapper objectMapper)
        : base(dbContext, objectMapper)
    {
    }

    public override async Task<RollerAlarmSettingDto> GetAsync(Guid id)
    {
        // Throws EntityNotFoundException for an unknown id before any name lookup.
        var setting = await base.GetAsync(id);
        // A second lookup; a work order that no longer exists leaves the name null instead of
        // failing.
        setting.WorkOrderName = (await DbContext.WorkOrders.FindAsync(setting.WorkOrderId))?.Name;
        return setting;
    }

    /// <summary>
    /// Returned in no set order, with WorkOrderName null on every item.
    /// </summary>
    public Task<ListResultDto<RollerAlarmSettingDto>> GetListAsync(Guid workOrderId) =>
        ListAsync(DbContext.AlarmSettings.Where(x => x.WorkOrderId == workOrderId));
}
