/*
 * AutoMapper profile for every entity of the module, added to ABP's mapper in RollerHttpApiModule,
 * so IObjectMapper in the app services can map these pairs; other pairs fail at run time.
 */
using AutoMapper;
using Zalvotia.Ics.Roller.Alarms;
using Zalvotia.Ics.Roller.Alarms.Dtos;
using Zalvotia.Ics.Roller.Bases;
using Zalvotia.Ics.Roller.Bases.Dtos;
using Zalvotia.Ics.Roller.WorkOrders;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller;

/// <summary>
/// Maps entities to their DTOs and the create/update DTOs onto entities.
/// </summary>
public class RollerApplicationAutoMapperProfile : Profile
{
    public RollerApplicationAutoMapperProfile()
    {
        CreateMap<RollerWorkOrder, RollerWorkOrderDto>();
        // On update this map writes onto an existing entity, so only properties the input has are
        // replaced: Id, TenantId and CreationTime keep their values.
        CreateMap<CreateUpdateRollerWorkOrderDto, RollerWorkOrder>();
        CreateMap<RollerWorkOrderDevice, RollerWorkOrderDeviceDto>();
        CreateMap<CreateUpdateRollerWorkOrderDeviceDto, RollerWorkOrderDevice>();
        // The entity has no WorkOrderName, so it stays null after this map.
        CreateMap<RollerAlarmSetting, RollerAlarmSettingDto>();
        CreateMap<CreateUpdateRollerAlarmSettingDto, RollerAlarmSetting>();
        CreateMap<RollerAlarmRecord, RollerAlarmRecordDto>();
        CreateMap<CreateUpdateRollerAlarmRecordDto, RollerAlarmRecord>();
        // Only the closing fields map here; CloseTime goes from DateTime to DateTime?, so it never
        // comes out null.
        CreateMap<CloseRollerAlarmRecordDto, RollerAlarmRecord>();
        CreateMap<EngineeringVehicleModel, EngineeringVehicleModelDto>();
        CreateMap<CreateUpdateEngineeringVehicleModelDto, EngineeringVehicleModel>();
        CreateMap<EngineeringVehicle, EngineeringVehicleDto>();
        CreateMap<CreateUpdateEngineeringVehicleDto, EngineeringVehicle>();
    }
}
