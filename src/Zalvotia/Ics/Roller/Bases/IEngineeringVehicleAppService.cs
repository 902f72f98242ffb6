/*
 * Engineering vehicle contract; RollerCrudAppService's public methods supply get, create and
 * update, and RollerController exposes only the list.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Roller.Bases.Dtos;

namespace Zalvotia.Ics.Roller.Bases;

public interface IEngineeringVehicleAppService : IApplicationService
{
    Task<EngineeringVehicleDto> GetAsync(Guid id);

    Task<EngineeringVehicleDto> CreateAsync(CreateUpdateEngineeringVehicleDto input);

    Task<EngineeringVehicleDto> UpdateAsync(Guid id, CreateUpdateEngineeringVehicleDto input);

    Task<ListResultDto<EngineeringVehicleDto>> GetListAsync();
}
