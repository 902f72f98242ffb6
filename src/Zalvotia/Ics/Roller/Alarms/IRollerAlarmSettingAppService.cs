/*
 * Alarm setting service contract: get, create and update by id, and a list per work order, which
 * RollerController exposes.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Roller.Alarms.Dtos;

namespace Zalvotia.Ics.Roller.Alarms;

public interface IRollerAlarmSettingAppService : IApplicationService
{
    /// <summary>
    /// The implementation also fills WorkOrderName, which the list leaves null.
    /// </summary>
    Task<RollerAlarmSettingDto> GetAsync(Guid id);

    Task<RollerAlarmSettingDto> CreateAsync(CreateUpdateRollerAlarmSettingDto input);

    Task<RollerAlarmSettingDto> UpdateAsync(Guid id, CreateUpdateRollerAlarmSettingDto input);

    /// <summary>
    /// The settings of one work order.
    /// </summary>
    Task<ListResultDto<RollerAlarmSettingDto>> GetListAsync(Guid workOrderId);
}
