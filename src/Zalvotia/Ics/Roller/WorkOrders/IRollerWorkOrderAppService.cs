using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller.WorkOrders;

public interface IRollerWorkOrderAppService : IApplicationService
{
    /// <summary>
    /// The current tenant's work order: its earliest one; none yet is an EntityNotFoundException.
    /// </summary>
    Task<RollerWorkOrderDto> GetTenantAsync();

    Task<RollerWorkOrderDto> GetAsync(Guid id);

    Task<RollerWorkOrderDto> CreateAsync(CreateUpdateRollerWorkOrderDto input);

    /// <summary>
    /// The current tenant's work orders.
    /// </summary>
    Task<ListResultDto<RollerWorkOrderDto>> GetListAsync();
}
