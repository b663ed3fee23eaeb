/*
 * Drives the edit-device modal. GET loads the device by Id and maps it into the form view model;
 * POST maps the submitted form to an update DTO and sends it with the same Id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.Subgrade.Infos;
using Zalvotia.Ics.Subgrade.Infos.Dtos;
using Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeDevice.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeDevice;

public class EditModalModel : SubgradePageModel
{
    /// <summary>
    /// Binding on GET lets the Id arrive with the modal request. As a hidden input it is posted
    /// back, so the update targets the record that was loaded.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditSubgradeDeviceViewModel ViewModel { get; set; }

    private readonly ISubgradeDeviceAppService _service;

    public EditModalModel(
        ISubgradeDeviceAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var rollerDeviceDto =await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<SubgradeDeviceDto, EditSubgradeDeviceViewModel>(rollerDeviceDto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {       
        var rollerDeviceDto = ObjectMapper.Map<EditSubgradeDeviceViewModel, UpdateSubgradeDeviceDto>(ViewModel);
        await _service.UpdateAsync(
             Id,
            rollerDeviceDto
         );
        return NoContent();
    }
}
