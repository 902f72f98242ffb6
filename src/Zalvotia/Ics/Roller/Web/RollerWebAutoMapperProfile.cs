/*
 * Defines the AutoMapper maps between the module's application DTOs and its Razor page view
 * models. For each entity, the read DTO maps to a create/edit view model so a form can be filled,
 * and that view model maps back to the create/update DTO sent to the service. Work-order road
 * geometry is held as JSON strings in the view models and as typed arrays in the DTOs. Those maps
 * therefore serialize or deserialize through the JSON serializer passed to the constructor.
 */
using System.IO;
using Volo.Abp.Collections;
using Zalvotia.Ics.Roller.Bases.Dtos;
using AutoMapper;
using Volo.Abp.Json;
using Zalvotia.Ics.Roller.Web.Pages.Roller.Bases.RollerRoad.ViewModels;
using Zalvotia.Ics.Roller.Web.Pages.Roller.Bases.EngineeringVehicleModel.ViewModels;
using Zalvotia.Ics.Roller.Web.Pages.Roller.Bases.EngineeringVehicle.ViewModels;
using Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders.RollerWorkOrder.ViewModels;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;
using Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders.RollerWorkOrderVehicle.ViewModels;
using Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders.Device.ViewModels;
using Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmSetting.ViewModels;
using Zalvotia.Ics.Roller.Alarms.Dtos;
using Zalvotia.Ics.Roller.Web.Pages.Roller.Alarms.AlarmRecord.ViewModels;
using Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders.Road.ViewModels;
using System.Collections.Generic;

namespace Zalvotia.Ics.Roller.Web;

public class RollerWebAutoMapperProfile : Profile
{
    /// <summary>
    /// RollerWebModule creates this profile with new and passes in a serializer resolved from the
    /// service provider. The mapping lambdas below capture it and call it on every mapping, not
    /// only once at setup.
    /// </summary>
    public RollerWebAutoMapperProfile(IJsonSerializer jsonSerializer)
    {
        CreateMap<RollerRoadDto, CreateEditRollerRoadViewModel>();
        CreateMap<CreateEditRollerRoadViewModel, CreateUpdateRollerRoadDto>();

        CreateMap<EngineeringVehicleModelDto, CreateEditEngineeringVehicleModelViewModel>();
        CreateMap<CreateEditEngineeringVehicleModelViewModel, CreateUpdateEngineeringVehicleModelDto>();

        CreateMap<EngineeringVehicleDto, CreateEditEngineeringVehicleViewModel>();
        CreateMap<CreateEditEngineeringVehicleViewModel, CreateUpdateEngineeringVehicleDto>();

        #region RollerWorkOrder

        // These are convention maps, so members are matched by name. A property renamed on only
        // one side is no longer copied and is left at its default.
        CreateMap<RollerWorkOrderDto, CreateEditRollerWorkOrderViewModel>();
        CreateMap<CreateEditRollerWorkOrderViewModel, CreateUpdateRollerWorkOrderDto>();

        CreateMap<RollerWorkOrderVehicleDto, CreateEditRollerWorkOrderVehicleViewModel>();
        CreateMap<CreateEditRollerWorkOrderVehicleViewModel, CreateUpdateRollerWorkOrderVehicleDto>();

        CreateMap<RollerWorkOrderDeviceDto, CreateEditRollerWorkOrderDeviceViewModel>();
        CreateMap<CreateEditRollerWorkOrderDeviceViewModel, CreateUpdateRollerWorkOrderDeviceDto>();

        CreateMap<RollerAlarmSettingDto, CreateEditRollerAlarmSettingViewModel>();
        CreateMap<CreateEditRollerAlarmSettingViewModel, CreateUpdateRollerAlarmSettingDto>();

        CreateMap<RollerAlarmRecordDto, CreateEditRollerAlarmRecordViewModel>();
        CreateMap<CreateEditRollerAlarmRecordViewModel, CreateUpdateRollerAlarmRecordDto>();
        // The same alarm-record form model also maps to the close DTO, so one view model can serve
        // both editing and closing a record.
        CreateMap<CreateEditRollerAlarmRecordViewModel, CloseRollerAlarmRecordDto>();

        //详细信息是一个是json，并且反序列化的时候有类型问题，所以特殊定义了一个映射。几个json都一样特殊处理
        CreateMap<
            RollerWorkOrderRoadDto,
            EditRollerWorkOrderRoadViewModel
        >()
        .ForMember(
            x => x.Path,
            ops => ops.MapFrom((s,d) => jsonSerializer.Serialize(s.Path))
        )
        .ForMember(
            x => x.Path2,
            ops => ops.MapFrom((s, d) => jsonSerializer.Serialize(s.Path2))
        )
        .ForMember(
            x => x.Lanes,
            ops => ops.MapFrom((s, d) => jsonSerializer.Serialize(s.Lanes))
        );

        // Creating a road reverses the string form. Path and Path2 are parsed as lists of double
        // arrays, and Lanes as a single double array. For example, Path "[[1.5,2.0],[3.0,4.0]]"
        // becomes a list of two arrays holding 1.5,2.0 and 3.0,4.0. A string the serializer cannot
        // parse into these types makes the mapping fail.
        CreateMap<
          CreateRollerWorkOrderRoadViewModel,
          CreateRollerWorkOrderRoadDto
        >()
        .ForMember(
            x => x.Path,
            ops => ops.MapFrom((s, d) => jsonSerializer.Deserialize<List<double[]>>(s.Path))
        )
        .ForMember(
            x => x.Path2,
            ops => ops.MapFrom(
                (s, d) => jsonSerializer.Deserialize<List<double[]>>(s.Path2))
        )
        .ForMember(x => x.Lanes,
           ops => ops.MapFrom(
               (s, d) => jsonSerializer.Deserialize<double[]>(s.Lanes))
        );

        // Editing completes the round trip. Strings produced by the DTO-to-view-model map above
        // are parsed back with the same target types as on create. Posted values must therefore
        // keep the nested-array shape that Serialize produced.
        CreateMap<EditRollerWorkOrderRoadViewModel, UpdateRollerWorkOrderRoadDto>()
            .ForMember(
                 x => x.Path,
                 ops => ops.MapFrom((s, d) => jsonSerializer.Deserialize<List<double[]>>(s.Path))
             )
            .ForMember(
                x => x.Path2,
                ops => ops.MapFrom((s, d) => jsonSerializer.Deserialize<List<double[]>>(s.Path2))
            )
            .ForMember(x => x.Lanes,
                ops => ops.MapFrom((s, d) => jsonSerializer.Deserialize<double[]>(s.Lanes))
             );
        #endregion
    }
}
