/*
 * Alarm record service contract: get, create, update, close and a filtered list; RollerController
 * exposes only the list.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Roller.Alarms.Dtos;

namespace Zalvotia.Ics.Roller.Alarms;

public interface IRollerAlarmRecordAppService : IApplicationService
{
    Task<RollerAlarmRecordDto> GetAsync(Guid id);

    Task<RollerAlarmRecordDto> CreateAsync(CreateUpdateRollerAlarmRecordDto input);

    /// <summary>
    /// An unknown id gives EntityNotFoundException in the implementation.
    /// </summary>
    Task<RollerAlarmRecordDto> UpdateAsync(Guid id, CreateUpdateRollerAlarmRecordDto input);

    /// <summary>
    /// Stores the closing fields on the record.
    /// </summary>
    Task<RollerAlarmRecordDto> CloseAsync(Guid id, CloseRollerAlarmRecordDto input);

    /// <summary>
    /// The implementation returns matches newest AlarmTime first.
    /// </summary>
    Task<ListResultDto<RollerAlarmRecordDto>> GetListAsync(RollerAlarmRecordFilterDto filter);
}
