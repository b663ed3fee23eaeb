/*
 * Handles the create-road modal post by mapping the bound view model to a create DTO and passing
 * it to the road application service. The reply is HTTP 204 with no body.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.Subgrade.Infos;
using Zalvotia.Ics.Subgrade.Infos.Dtos;
using Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeRoad.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeRoad;

public class CreateModalModel : SubgradePageModel
{
    [BindProperty]
    public CreateSubgradeRoadViewModel ViewModel { get; set; }

    private readonly ISubgradeRoadAppService _service;

    public CreateModalModel(ISubgradeRoadAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateSubgradeRoadViewModel, CreateSubgradeRoadDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
