/*
 * Drives the pages over HTTP the way their scripts and modals do: modal forms are posted through
 * PostModalAsync and results are read back from the JSON list APIs. All tests in the class share
 * one factory and therefore one database, so data written by one test is still there for the next.
 * Tests find the tenant's work order through TenantWorkOrderIdAsync and filter lists by its id,
 * which keeps them independent of run order.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Ics.Roller.Tests;

/// <summary>
/// The jobs through the pages, as their scripts and the modal helper call them.
/// </summary>
public class PageTests : IClassFixture<RollerFactory>
{
    private readonly HttpClient _client;

    public PageTests(RollerFactory factory)
    {
        // Redirects are not followed, so a test can read the Location header of a redirect
        // response itself.
        _client = factory.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
    }

    /// <summary>
    /// Returns the id of the first listed work order and creates one only when the list is empty,
    /// so repeated calls against the shared database keep returning the same order.
    /// </summary>
    private async Task<string> TenantWorkOrderIdAsync()
    {
        if ((await _client.GetItemsAsync("/api/roller/work-orders")).Length == 0)
        {
            await _client.PostModalAsync("/Roller/WorkOrders/RollerWorkOrder/CreateModal", ("ViewModel.Name", "K0-K5"));
        }

        return (await _client.GetItemsAsync("/api/roller/work-orders"))[0].GetProperty("id").GetString();
    }

    [Fact]
    public async Task Work_order_created_in_the_modal_is_listed_and_Single_forwards_to_the_tenants()
    {
        var id = await TenantWorkOrderIdAsync();
        // A successful modal post answers 204 with no body rather than redirecting.
        Assert.Equal(204, (int)(await _client.PostModalAsync("/Roller/WorkOrders/RollerWorkOrder/CreateModal", ("ViewModel.Name", "K5-K9"))).StatusCode);

        Assert.Contains("K5-K9", (await _client.GetItemsAsync("/api/roller/work-orders")).Select(item => item.GetProperty("name").GetString()));
        // Single redirects to the home tab of the first work order, which is the same one
        // TenantWorkOrderIdAsync returned.
        Assert.Equal("/Roller/Home/TabMain?workOrderId=" + id, (await _client.GetAsync("/Roller/Home/Single")).Headers.Location!.ToString());
    }

    [Fact]
    public async Task Alarm_setting_is_created_and_edited_through_the_modals()
    {
        var workOrderId = await TenantWorkOrderIdAsync();
        // Without a workOrderId in the query, the create modal answers 404.
        Assert.Equal(404, (int)(await _client.GetAsync("/Roller/Alarms/AlarmSetting/CreateModal")).StatusCode);
        // The layer index is posted as 3, and the final check expects the API to return it as the
        // string Top, so the test covers that mapping as well as the edit.
        await _client.PostModalAsync("/Roller/Alarms/AlarmSetting/CreateModal?workOrderId=" + workOrderId,
            ("ViewModel.WorkOrderId", workOrderId), ("ViewModel.LayerIndex", "3"), ("ViewModel.Speed", "4.5"));
        // Single throws unless exactly one setting exists for this work order, so this test relies
        // on being the only one that creates settings there.
        var id = (await _client.GetItemsAsync("/api/roller/alarm-settings?workOrderId=" + workOrderId)).Single().GetProperty("id").GetString();

        await _client.PostModalAsync("/Roller/Alarms/AlarmSetting/EditModal?id=" + id,
            ("ViewModel.WorkOrderId", workOrderId), ("ViewModel.LayerIndex", "3"), ("ViewModel.Speed", "6"));

        var setting = (await _client.GetItemsAsync("/api/roller/alarm-settings?workOrderId=" + workOrderId)).Single();
        Assert.Equal(("Top", 6), (setting.GetProperty("layerIndex").GetString(), setting.GetProperty("speed").GetDouble()));
    }

    [Fact]
    public async Task Alarm_records_list_offers_the_devices_and_a_record_is_created_and_closed()
    {
        var workOrderId = await TenantWorkOrderIdAsync();
        await _client.PostAsJsonAsync("/api/roller/devices", new { workOrderId, name = "YL-1" });
        // Two devices are created so the list page has more than one to offer; only the second
        // one's id is kept for the option check.
        var device = await (await _client.PostAsJsonAsync("/api/roller/devices", new { workOrderId, name = "YL-2" })).Content.ReadFromJsonAsync<System.Text.Json.JsonElement>();
        var list = await _client.GetStringAsync("/Roller/Alarms/AlarmRecord");
        Assert.Contains($"<option value=\"{device.GetProperty("id")}\">YL-2</option>", list);
        // The default filter range starts one day after the same date a month back and ends today,
        // and both ends are rendered as yyyy-MM-dd input values.
        Assert.Contains($"value=\"{DateTime.Today.AddMonths(-1).AddDays(1):yyyy-MM-dd}\"", list);
        Assert.Contains($"value=\"{DateTime.Today:yyyy-MM-dd}\"", list);

        await _client.PostModalAsync("/Roller/Alarms/AlarmRecord/CreateModal", ("ViewModel.WorkOrderId", workOrderId),
            ("ViewModel.DeviceId", device.GetProperty("id").GetString()), ("ViewModel.AlarmType", "2"), ("ViewModel.AlarmTime", "2026-03-01T08:00"));
        // Filtering by alarm type 2 and by the work order must match only the record that was just
        // created.
        var id = (await _client.GetItemsAsync("/api/roller/alarm-records?alarmType=2&workOrderId=" + workOrderId)).Single().GetProperty("id").GetString();
        var close = await _client.GetStringAsync("/Roller/Alarms/AlarmRecord/CloseModal?id=" + id);
        // The close time input must carry client-side required validation.
        Assert.Matches("data-val-required=\"[^\"]+\" id=\"ViewModel_CloseTime\"", close);
        // The close form comes with the closer name already filled in.
        Assert.Contains("name=\"ViewModel.CloserName\" value=\"admin\"", close);
        // PostModalAsync fetches the close modal again to read a fresh token before it posts.
        await _client.PostModalAsync("/Roller/Alarms/AlarmRecord/CloseModal?id=" + id,
            ("ViewModel.CloseTime", "2026-03-01T09:00"), ("ViewModel.CloserName", "admin"), ("ViewModel.Remark", "rolled again"));

        // The record is picked by its id rather than with a plain Single over the whole list.
        var record = (await _client.GetItemsAsync("/api/roller/alarm-records?workOrderId=" + workOrderId)).Single(item => item.GetProperty("id").GetString() == id);
        Assert.True(record.GetProperty("isClosed").GetBoolean());
        // The record stores an id for the closer, which is checked against a fixed value instead
        // of the posted name.
        Assert.Equal("2f0c5a52-8d0b-4c56-9a39-1b6f0c2d7e11", record.GetProperty("closerId").GetString());
        Assert.Equal("rolled again", record.GetProperty("remark").GetString());
    }

    [Theory]
    [InlineData("EngineeringVehicleModel", "engineering-vehicle-models")]
    [InlineData("EngineeringVehicle", "engineering-vehicles")]
    public async Task Vehicle_and_model_are_created_and_edited_through_the_modals(string page, string api)
    {
        // Both rows use the same name but different pages and APIs, so each list holds exactly the
        // one item that Single expects.
        await _client.PostModalAsync($"/Roller/Bases/{page}/CreateModal", ("ViewModel.Name", "XD133"));
        var id = (await _client.GetItemsAsync("/api/roller/" + api)).Single().GetProperty("id").GetString();
        // The edit modal must render the stored name in its field before the name is changed.
        Assert.Contains("value=\"XD133\"", await _client.GetStringAsync($"/Roller/Bases/{page}/EditModal?id={id}"));

        await _client.PostModalAsync($"/Roller/Bases/{page}/EditModal?id={id}", ("ViewModel.Name", "XD143"));

        Assert.Equal("XD143", (await _client.GetItemsAsync("/api/roller/" + api)).Single().GetProperty("name").GetString());
    }

    [Fact]
    public async Task Roller_page_renders_the_widget_for_the_tenants_work_order_with_its_scripts()
    {
        var workOrderId = await TenantWorkOrderIdAsync();
        var page = await _client.GetStringAsync("/Roller");

        // The widget element must carry the tenant's work order id and a fixed height.
        Assert.Contains($"data-work-order-id=\"{workOrderId}\" style=\"height:30rem\"", page);
        // The chart library and the widget's own script must both be included on the page.
        Assert.Contains("<script src=\"/libs/echarts/dist/echarts.min.js\"></script>", page);
        Assert.Contains("<script src=\"/Components/RollerHomeWidget/index.js\"></script>", page);
    }
}
