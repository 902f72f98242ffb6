/*
 * Handles the POST from the create-work-order modal. The bound ViewModel, inherited from the base
 * page model, is mapped to the create/update DTO and passed to the injected work-order service.
 * The page then returns an empty 204 response, which carries no data about the new record.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Modularity;
using Volo.Abp.IO;
using Volo.Abp.UI.Navigation;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.VirtualFileSystem;
using Microsoft.AspNetCore.Authorization;
using Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders;
using Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders.RollerWorkOrder.ViewModels;
using Zalvotia.Ics.Roller.WorkOrders;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller.Web.Pages.Roller.WorkOrders.RollerWorkOrder;

[Authorize]
public class CreateModalModel : RollerWorkOrderPageModal
{
    private readonly IRollerWorkOrderAppService _service;

    public CreateModalModel(IRollerWorkOrderAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // Uses the view-model-to-DTO map registered in RollerWebAutoMapperProfile, selected
        // through the mapper context set in RollerPageModel.
        var dto = ObjectMapper.Map<CreateEditRollerWorkOrderViewModel, CreateUpdateRollerWorkOrderDto>(ViewModel);

        await _service.CreateAsync(dto);

        return NoContent();
    }
}
