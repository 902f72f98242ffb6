/*
 * Work order device contract: a per-work-order list, sorted by name, and create, which comes from
 * RollerCrudAppService.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller.WorkOrders;

public interface IRollerWorkOrderDeviceAppService : IApplicationService
{
    /// <summary>
    /// The devices of one work order.
    /// </summary>
    Task<ListResultDto<RollerWorkOrderDeviceDto>> GetAllListAsync(Guid workOrderId);

    Task<RollerWorkOrderDeviceDto> CreateAsync(CreateUpdateRollerWorkOrderDeviceDto input);
}
