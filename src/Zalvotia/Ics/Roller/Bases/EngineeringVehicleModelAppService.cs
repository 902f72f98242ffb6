/*
 * Vehicle model service: get, create and update come from RollerCrudAppService; the list returns
 * every model, unfiltered and in no set order.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.Roller.Bases.Dtos;

namespace Zalvotia.Ics.Roller.Bases;

public class EngineeringVehicleModelAppService
    : RollerCrudAppService<EngineeringVehicleModel, EngineeringVehicleModelDto, CreateUpdateEngineeringVehicleModelDto>,
        IEngineeringVehicleModelAppService
{
    public EngineeringVehicleModelAppService(RollerDbContext dbContext, IObjectMapper objectMapper)
        : base(dbContext, objectMapper)
    {
    }

    public Task<ListResultDto<EngineeringVehicleModelDto>> GetListAsync() => ListAsync(DbContext.EngineeringVehicleModels);
}
