/*
 * JSON endpoints under api/roller; each action gets its app service from the container per call
 * via [FromServices] and returns its result unchanged. The class-level [Authorize] puts every
 * action behind the host's default scheme.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Roller.Alarms;
using Zalvotia.Ics.Roller.Alarms.Dtos;
using Zalvotia.Ics.Roller.Bases;
using Zalvotia.Ics.Roller.Bases.Dtos;
using Zalvotia.Ics.Roller.WorkOrders;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller;

/// <summary>
/// The JSON endpoints that the page scripts call.
/// </summary>
[Authorize]
[Route("api/roller")]
public class RollerController : ControllerBase
{
    /// <summary>
    /// Only the current tenant's work orders, oldest first.
    /// </summary>
    [HttpGet("work-orders")]
    public Task<ListResultDto<RollerWorkOrderDto>> GetWorkOrdersAsync([FromServices] IRollerWorkOrderAppService service) =>
        service.GetListAsync();

    /// <summary>
    /// Returns the saved device with the Guid key EF gave it on insert.
    /// </summary>
    [HttpPost("devices")]
    public Task<RollerWorkOrderDeviceDto> CreateDeviceAsync([FromBody] CreateUpdateRollerWorkOrderDeviceDto input,
        [FromServices] IRollerWorkOrderDeviceAppService service) => service.CreateAsync(input);

    /// <summary>
    /// Read from the query string; if it is missing or unparsable it becomes Guid.Empty, which
    /// matches only settings stored with that id.
    /// </summary>
    [HttpGet("alarm-settings")]
    public Task<ListResultDto<RollerAlarmSettingDto>> GetAlarmSettingsAsync(Guid workOrderId,
        [FromServices] IRollerAlarmSettingAppService service) => service.GetListAsync(workOrderId);

    /// <summary>
    /// Each filter property binds from a query key of the same name; enum values may be sent as
    /// names or numbers.
    /// </summary>
    [HttpGet("alarm-records")]
    public Task<ListResultDto<RollerAlarmRecordDto>> GetAlarmRecordsAsync([FromQuery] RollerAlarmRecordFilterDto filter,
        [FromServices] IRollerAlarmRecordAppService service) => service.GetListAsync(filter);

    [HttpGet("engineering-vehicles")]
    public Task<ListResultDto<EngineeringVehicleDto>> GetEngineeringVehiclesAsync(
        [FromServices] IEngineeringVehicleAppService service) => service.GetListAsync();

    [HttpGet("engineering-vehicle-models")]
    public Task<ListResultDto<EngineeringVehicleModelDto>> GetEngineeringVehicleModelsAsync(
        [FromServices] IEngineeringVehicleModelAppService service) => service.GetListAsync();
}
