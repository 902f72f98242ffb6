/*
 * Work order service limited to the current tenant: the list and GetTenantAsync read only that
 * tenant's work orders, oldest first, and create stamps the tenant on the new entity. Get and
 * update by id come from RollerCrudAppService unchanged.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller.WorkOrders;

public class RollerWorkOrderAppService
    : RollerCrudAppService<RollerWorkOrder, RollerWorkOrderDto, CreateUpdateRollerWorkOrderDto>, IRollerWorkOrderAppService
{
    private readonly ICurrentTenant _currentTenant;

    public RollerWorkOrderAppService(RollerDbContext dbContext, IObjectMapper objectMapper, ICurrentTenant currentTenant)
        : base(dbContext, objectMapper)
    {
        _currentTenant = currentTenant;
    }

    /// <summary>
    /// With no current tenant, Id is null and EF turns the comparison into IS NULL, matching work
    /// orders stored without a tenant.
    /// </summary>
    private IQueryable<RollerWorkOrder> TenantWorkOrders =>
        DbContext.WorkOrders.Where(x => x.TenantId == _currentTenant.Id).OrderBy(x => x.CreationTime);

    /// <summary>
    /// The tenant's earliest work order; if the tenant has none, it throws EntityNotFoundException
    /// without an id.
    /// </summary>
    public async Task<RollerWorkOrderDto> GetTenantAsync() =>
        ObjectMapper.Map<RollerWorkOrder, RollerWorkOrderDto>(await TenantWorkOrders.FirstOrDefaultAsync()
            ?? throw new EntityNotFoundException(typeof(RollerWorkOrder)));

    /// <summary>
    /// A new work order belongs to the current tenant.
    /// </summary>
    protected override RollerWorkOrder MapToEntity(CreateUpdateRollerWorkOrderDto input)
    {
        var workOrder = base.MapToEntity(input);
        // Runs before Add in CreateAsync, so the saved row carries the tenant.
        workOrder.TenantId = _currentTenant.Id;
        return workOrder;
    }

    public Task<ListResultDto<RollerWorkOrderDto>> GetListAsync() => ListAsync(TenantWorkOrders);
}
