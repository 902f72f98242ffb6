using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Roller.Bases.Dtos;

namespace Zalvotia.Ics.Roller.Bases;

/// <summary>
/// Vehicle model contract; get, create and update come from RollerCrudAppService, and
/// RollerController calls only GetListAsync for its engineering-vehicle-models endpoint.
/// </summary>
public interface IEngineeringVehicleModelAppService : IApplicationService
{
    Task<EngineeringVehicleModelDto> GetAsync(Guid id);

    Task<EngineeringVehicleModelDto> CreateAsync(CreateUpdateEngineeringVehicleModelDto input);

    Task<EngineeringVehicleModelDto> UpdateAsync(Guid id, CreateUpdateEngineeringVehicleModelDto input);

    Task<ListResultDto<EngineeringVehicleModelDto>> GetListAsync();
}
