/*
 * Engineering vehicle service: get, create and update come from RollerCrudAppService, and the list
 * reads the whole table with no filter and no set order.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Roller.Bases.Dtos;

namespace Zalvotia.Ics.Roller.Bases;

public class EngineeringVehicleAppService
    : RollerCrudAppService<EngineeringVehicle, EngineeringVehicleDto, CreateUpdateEngineeringVehicleDto>,
        IEngineeringVehicleAppService
{
    public EngineeringVehicleAppService(RollerDbContext dbContext, IObjectMapper objectMapper)
        : base(dbContext, objectMapper)
    {
    }

    public Task<ListResultDto<EngineeringVehicleDto>> GetListAsync() => ListAsync(DbContext.EngineeringVehicles);
}
