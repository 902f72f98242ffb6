/*
 * Alarm record service on RollerCrudAppService: closing maps the close input onto the loaded
 * record and saves it, and the list builds an EF query one optional filter at a time, all joined
 * with AND, then reads it newest first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Roller.Alarms.Dtos;

namespace Zalvotia.Ics.Roller.Alarms;

public class RollerAlarmRecordAppService
    : RollerCrudAppService<RollerAlarmRecord, RollerAlarmRecordDto, CreateUpdateRollerAlarmRecordDto>,
        IRollerAlarmRecordAppService
{
    public RollerAlarmRecordAppService(RollerDbContext dbContext, IObjectMapper objectMapper)
        : base(dbContext, objectMapper)
    {
    }

    /// <summary>
    /// FindAsync throws for an unknown id; the mapper copies every close field onto the tracked
    /// entity, including defaults for omitted ones, and SaveAsync writes them.
    /// </summary>
    public async Task<RollerAlarmRecordDto> CloseAsync(Guid id, CloseRollerAlarmRecordDto input) =>
        await SaveAsync(ObjectMapper.Map(input, await FindAsync(id)));

    /// <summary>
    /// Each field restricts only when set (an empty Guid or 0 is unset); the end day is included, and K keeps the
    /// records at or beyond that chainage.
    /// </summary>
    public Task<ListResultDto<RollerAlarmRecordDto>> GetListAsync(RollerAlarmRecordFilterDto filter)
    {
        var query = DbContext.AlarmRecords.AsQueryable();
        if (filter.WorkOrderId != Guid.Empty)
            query = query.Where(x => x.WorkOrderId == filter.WorkOrderId);
        if (filter.StartAlarmTime.HasValue)
            query = query.Where(x => x.AlarmTime >= filter.StartAlarmTime.Value);
        if (filter.EndAlarmTime.HasValue)
            query = query.Where(x => x.AlarmTime < filter.EndAlarmTime.Value.Date.AddDays(1));
        if (filter.LayerIndex != 0)
            query = query.Where(x => x.LayerIndex == filter.LayerIndex);
        // The pattern matches only a present, nonzero value, so null and 0 both leave Direction
        // unrestricted; the same holds for the next two enums.
        if (filter.Direction is { } direction and not 0)
            query = query.Where(x => x.Direction == direction);
        if (filter.RecordType is { } recordType and not 0)
            query = query.Where(x => x.RecordType == recordType);
        if (filter.AlarmType is { } alarmType and not 0)
            query = query.Where(x => x.AlarmType == alarmType);
        // Null and Guid.Empty both leave the device unrestricted.
        if (filter.DeviceId is { } deviceId && deviceId != Guid.Empty)
            query = query.Where(x => x.DeviceId == deviceId);
        // Because 0 means off, asking for K at or above 0 is impossible, while negative values do
        // filter.
        if (filter.K != 0)
            query = query.Where(x => x.K >= filter.K);
        return ListAsync(query.OrderByDescending(x => x.AlarmTime));
    }
}
