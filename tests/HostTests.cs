/*
 * Smoke test: the host that RollerFactory builds answers a GET of /Roller/Home with status 200.
 */
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.Roller.Tests;

public class HostTests : IClassFixture<RollerFactory>
{
    private readonly RollerFactory _factory;

    public HostTests(RollerFactory factory)
    {
        _factory = factory;
    }

    [Fact]
    public async Task Host_serves_the_home_page()
    {
        var response = await _factory.CreateClient().GetAsync("/Roller/Home");
        Assert.Equal(200, (int)response.StatusCode);
    }
}
