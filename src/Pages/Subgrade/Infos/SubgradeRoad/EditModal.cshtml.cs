/*
 * Drives the edit-road modal. GET fetches the road by Id and maps it into the form; POST maps the
 * form to an update DTO and sends it with that Id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.Subgrade.Infos;
using Zalvotia.Ics.Subgrade.Infos.Dtos;
using Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeRoad.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeRoad;

public class EditModalModel : SubgradePageModel
{
    /// <summary>
    /// Bound on GET and posted back as a hidden input, so the update uses the Id the modal was
    /// opened with.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditSubgradeRoadViewModel ViewModel { get; set; }

    private readonly ISubgradeRoadAppService _service;

    public EditModalModel(ISubgradeRoadAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var rollerRoadDto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<SubgradeRoadDto, EditSubgradeRoadViewModel>(rollerRoadDto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var rollerRoadDto = ObjectMapper.Map<EditSubgradeRoadViewModel, UpdateSubgradeRoadDto>(ViewModel);
        await _service.UpdateAsync(
             Id,
             rollerRoadDto
         );
        return NoContent();
    }
}
