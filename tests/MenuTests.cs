/*
 * Checks that the main menu built by the menu manager depends on a mode setting and on the granted
 * permission names. Each case starts a host with both settings overridden, then flattens the menu
 * into one string. Describe renders each leaf as its URL and each group as its name followed by
 * its children in parentheses, so a single string comparison covers both the structure and the
 * order.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.UI.Navigation;
using Xunit;

namespace Zalvotia.Ics.Roller.Tests;

public class MenuTests : IClassFixture<RollerFactory>
{
    private const string All = "Roller.Home,Roller.RollerWorkOrder,Roller.AlarmSetting,Roller.AlarmRecord";

    private readonly RollerFactory _factory;

    public MenuTests(RollerFactory factory)
    {
        _factory = factory;
    }

    [Theory]
    [InlineData("", All, "Roller(/Roller/Home /Roller/WorkOrders/RollerWorkOrder /Roller/Alarms/AlarmSetting /Roller/Alarms/AlarmRecord)")]
    [InlineData("2", All, "Roller(/Roller/Home/Single Roller.Settings(/Roller/WorkOrders/RollerWorkOrder/SingleModal /Roller/WorkOrders/Device/Single /Roller/WorkOrders/Road/Single /Roller/Alarms/AlarmSetting/Single) /Roller/Alarms/AlarmRecord)")]
    [InlineData("2", "Roller.AlarmRecord", "Roller(/Roller/Alarms/AlarmRecord)")]
    [InlineData("", "", "")]
    public async Task Main_menu_follows_the_mode_and_the_granted_permissions(string mode, string permissions, string expected)
    {
        // Each case gets its own derived host, so its settings never reach other cases;
        // permissions are a comma-separated list of names, as in All.
        using var host = _factory.WithWebHostBuilder(builder => builder
            .UseSetting("Settings:Zalvotia.Ics.Roller.Mode", mode)
            .UseSetting("CurrentUser:Permissions", permissions));
        using var scope = host.Services.CreateScope();
        var menu = await scope.ServiceProvider.GetRequiredService<IMenuManager>().GetAsync(StandardMenus.Main);

        Assert.Equal(expected, string.Join(" ", menu.Items.Select(Describe)));
    }

    /// <summary>
    /// Recursive; when there are no items at all, Join yields an empty string, which is what the
    /// last case expects.
    /// </summary>
    private static string Describe(ApplicationMenuItem item) =>
        item.Items.Count == 0 ? item.Url : $"{item.Name}({string.Join(" ", item.Items.Select(Describe))})";
}
