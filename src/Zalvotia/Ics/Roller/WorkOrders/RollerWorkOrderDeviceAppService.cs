/*
 * Work order device service: create comes from RollerCrudAppService, and the list returns the
 * devices of one work order.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller.WorkOrders;

public class RollerWorkOrderDeviceAppService
    : RollerCrudAppService<RollerWorkOrderDevice, RollerWorkOrderDeviceDto, CreateUpdateRollerWorkOrderDeviceDto>,
        IRollerWorkOrderDeviceAppService
{
    public RollerWorkOrderDeviceAppService(RollerDbContext dbContext, IObjectMapper objectMapper)
        : base(dbContext, objectMapper)
    {
    }

    /// <summary>
    /// Sorted by name; an unknown work order id gives an empty list, not an error.
    /// </summary>
    public Task<ListResultDto<RollerWorkOrderDeviceDto>> GetAllListAsync(Guid workOrderId) =>
        ListAsync(DbContext.WorkOrderDevices.Where(x => x.WorkOrderId == workOrderId).OrderBy(x => x.Name));
}
