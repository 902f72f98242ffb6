/*
 * Checks the web module's object mapper between road DTOs and their view models, in which Path,
 * Path2 and Lanes are held as JSON text. A DTO is mapped to the edit form and back to an update
 * DTO to show that the values survive the round trip, and a malformed create form shows how a
 * parse failure surfaces.
 */
using System.Collections.Generic;
using System.Text.Json;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Xunit;
using Zalvotia.Ics.Roller.Web;
using Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders.Road.ViewModels;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller.Tests;

public class MappingTests : IClassFixture<RollerFactory>
{
    private readonly IObjectMapper _mapper;

    public MappingTests(RollerFactory factory)
    {
        // Resolved for the RollerWebModule context, so these maps must be registered with that
        // module's mapper.
        _mapper = factory.Services.GetRequiredService<IObjectMapper<RollerWebModule>>();
    }

    [Fact]
    public void Road_paths_and_lanes_round_trip_through_JSON_text()
    {
        var road = new RollerWorkOrderRoadDto { Path = [[114.05, 22.54]], Path2 = [[114.06, 22.55], [114.07, 22.56]], Lanes = [3.75, 3.5] };

        var form = _mapper.Map<RollerWorkOrderRoadDto, EditRollerWorkOrderRoadViewModel>(road);
        var update = _mapper.Map<EditRollerWorkOrderRoadViewModel, UpdateRollerWorkOrderRoadDto>(form);

        // A single point is serialized without spaces.
        Assert.Equal("[[114.05,22.54]]", form.Path);
        Assert.Equal(road.Path2, update.Path2);
        Assert.Equal(road.Lanes, update.Lanes);
    }

    [Fact]
    public void Malformed_path_text_fails_the_create_mapping()
    {
        var form = new CreateRollerWorkOrderRoadViewModel { Path = "[[114.05,", Path2 = "[]", Lanes = "[]" };

        // The truncated path cannot be parsed; AutoMapper wraps the parser's failure in
        // AutoMapperMappingException.
        var error = Assert.Throws<AutoMapperMappingException>(() => _mapper.Map<CreateRollerWorkOrderRoadViewModel, CreateRollerWorkOrderRoadDto>(form));
        // exactMatch false also accepts subclasses of JsonException.
        Assert.IsType<JsonException>(error.InnerException, exactMatch: false);
    }
}
