/*
 * Handles the create-device modal post. The bound form view model is mapped to a create DTO and
 * passed to the device application service.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.Subgrade.Infos;
using Zalvotia.Ics.Subgrade.Infos.Dtos;
using Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeDevice.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeDevice;

public class CreateModalModel : SubgradePageModel
{
    [BindProperty]
    public CreateSubgradeDeviceViewModel ViewModel { get; set; }

    private readonly ISubgradeDeviceAppService _service;

    public CreateModalModel(ISubgradeDeviceAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateSubgradeDeviceViewModel, CreateSubgradeDeviceDto>(ViewModel);      
        await _service.CreateAsync(dto);
        // Replies with HTTP 204 and no body once the create call returns.
        return NoContent();
    }
}
