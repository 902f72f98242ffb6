/*
 * Exercises the roller app services through the test host that RollerFactory builds: filtering
 * alarm records, finding the current tenant's work order, and answering a missing id with 404 over
 * HTTP. Each test opens its own service scope on the shared fixture. The alarm test narrows every
 * query to a fresh work order id, so records that other tests add to the same host cannot show up
 * in its lists.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Xunit;
using Zalvotia.Ics.Roller.Alarms;
using Zalvotia.Ics.Roller.Alarms.Dtos;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Tests;

public class AppServiceTests : IClassFixture<RollerFactory>
{
    private readonly RollerFactory _factory;

    public AppServiceTests(RollerFactory factory)
    {
        _factory = factory;
    }

    [Fact]
    public async Task Alarm_record_filter_restricts_by_the_fields_that_are_set()
    {
        using var scope = _factory.Services.CreateScope();
        var records = scope.ServiceProvider.GetRequiredService<IRollerAlarmRecordAppService>();
        var workOrderId = Guid.NewGuid();
        var deviceId = Guid.NewGuid();
        // Adds one record to the shared work order and returns its id; RecordType is always Paving
        // and Direction always Forward, which the Backward query below relies on.
        async Task<Guid> AddAsync(RollerWorkOrderAlarmType type, DateTime time, double k, Guid device, RollerLayerIndex layer) =>
            (await records.CreateAsync(new CreateUpdateRollerAlarmRecordDto
            {
                WorkOrderId = workOrderId, DeviceId = device, AlarmType = type, AlarmTime = time, K = k, LayerIndex = layer,
                RecordType = RollerWorkOrderRecordType.Paving, Direction = RollerDirection.Forward
            })).Id;
        // The three records differ in type, time, K, device and layer, so each assertion below can
        // single out a subset: Speed/Bottom on deviceId at 100 and 300, Temperature/Top on another
        // device at 250.
        var first = await AddAsync(RollerWorkOrderAlarmType.Speed, new DateTime(2026, 3, 1, 8, 0, 0), 100, deviceId, RollerLayerIndex.Bottom);
        var second = await AddAsync(RollerWorkOrderAlarmType.Temperature, new DateTime(2026, 3, 15, 23, 30, 0), 250, Guid.NewGuid(), RollerLayerIndex.Top);
        var third = await AddAsync(RollerWorkOrderAlarmType.Speed, new DateTime(2026, 3, 16), 300, deviceId, RollerLayerIndex.Bottom);
        async Task<Guid[]> ListAsync(RollerAlarmRecordFilterDto filter)
        {
            filter.WorkOrderId = workOrderId;
            return (await records.GetListAsync(filter)).Items.Select(record => record.Id).ToArray();
        }

        // An empty device id and zero enum values are treated as unset, so all three come back,
        // newest AlarmTime first.
        Assert.Equal([third, second, first], await ListAsync(new() { DeviceId = Guid.Empty, AlarmType = 0, Direction = 0 }));
        Assert.Equal([third, first], await ListAsync(new() { DeviceId = deviceId }));
        Assert.Equal([second], await ListAsync(new() { AlarmType = RollerWorkOrderAlarmType.Temperature }));
        Assert.Equal([second], await ListAsync(new() { LayerIndex = RollerLayerIndex.Top }));
        // Every record is Forward, so asking for Backward returns nothing even though RecordType
        // matches.
        Assert.Empty(await ListAsync(new() { Direction = RollerDirection.Backward, RecordType = RollerWorkOrderRecordType.Paving }));
        // The end date covers its whole day: second at March 15 23:30 is kept, while third at
        // March 16 00:00 and first on March 1 fall outside.
        Assert.Equal([second], await ListAsync(new() { StartAlarmTime = new DateTime(2026, 3, 2), EndAlarmTime = new DateTime(2026, 3, 15) }));
        // K acts as a lower bound: 250 keeps second (250) and third (300) and drops first (100).
        Assert.Equal([third, second], await ListAsync(new() { K = 250 }));
    }

    [Fact]
    public async Task GetTenantAsync_gives_the_tenants_earliest_work_order_and_none_is_not_found()
    {
        // A random tenant id gives this host a tenant that owns no work orders yet.
        using var host = _factory.WithWebHostBuilder(builder => builder.UseSetting("CurrentUser:TenantId", Guid.NewGuid().ToString()));
        using var scope = host.Services.CreateScope();
        var workOrders = scope.ServiceProvider.GetRequiredService<IRollerWorkOrderAppService>();
        var database = scope.ServiceProvider.GetRequiredService<RollerDbContext>();
        // The other tenant's order is given the earliest creation time, so if the tenant filter
        // did not apply, GetTenantAsync would return it instead of throwing.
        database.WorkOrders.Add(new RollerWorkOrder { Name = "other tenant", TenantId = Guid.NewGuid(), CreationTime = new DateTime(2020, 1, 1) });
        await database.SaveChangesAsync();

        await Assert.ThrowsAsync<EntityNotFoundException>(workOrders.GetTenantAsync);

        var earliest = await workOrders.CreateAsync(new() { Name = "first" });
        await workOrders.CreateAsync(new() { Name = "second" });
        // Both orders belong to the current tenant; the first one created is the earliest and is
        // the one returned.
        Assert.Equal(earliest.Id, (await workOrders.GetTenantAsync()).Id);
        // The list holds only this tenant's orders, in creation order, without the other tenant's.
        Assert.Equal(["first", "second"], (await workOrders.GetListAsync()).Items.Select(workOrder => workOrder.Name));
    }

    [Fact]
    public async Task A_missing_id_is_not_found_at_HTTP()
    {
        // The random id matches no work order; the resulting EntityNotFoundException reaches the
        // exception middleware, which turns it into 404.
        var response = await _factory.CreateClient().GetAsync("/Roller/Home/Tabs/WorkOrderInfo?workOrderId=" + Guid.NewGuid());
        Assert.Equal(404, (int)response.StatusCode);
    }
}
