/*
 * EF Core context for the six Roller entities; with no model configuration, conventions alone
 * apply, so each Id is the key and each table is named after its property.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Roller.Alarms;
using Zalvotia.Ics.Roller.Bases;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller;

public class RollerDbContext : DbContext
{
    public RollerDbContext(DbContextOptions<RollerDbContext> options) : base(options)
    {
    }

    /// <summary>
    /// Expression-bodied properties are still found by EF, which puts their types into the model.
    /// </summary>
    public DbSet<RollerWorkOrder> WorkOrders => Set<RollerWorkOrder>();

    public DbSet<RollerWorkOrderDevice> WorkOrderDevices => Set<RollerWorkOrderDevice>();

    public DbSet<RollerAlarmSetting> AlarmSettings => Set<RollerAlarmSetting>();

    public DbSet<RollerAlarmRecord> AlarmRecords => Set<RollerAlarmRecord>();

    public DbSet<EngineeringVehicleModel> EngineeringVehicleModels => Set<EngineeringVehicleModel>();

    public DbSet<EngineeringVehicle> EngineeringVehicles => Set<EngineeringVehicle>();
}
