/*
 * Backs the device list page and declares the filter form's fields, device number and name, each
 * shown as a small control with a localized label.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.Subgrade.Infos;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeDevice;

public class IndexModel : SubgradePageModel
{    
        
    /// <summary>
    /// Not marked for binding and not assigned by this model; GET does no work.
    /// </summary>
    public SubgradeDeviceFilterInput SubgradeDeviceFilter { get; set; }

    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
    
}
public class SubgradeDeviceFilterInput
{
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "SubgradeDeviceDeviceNo")]
    public string DeviceNo { get; set; }
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "SubgradeDeviceName")]
    public string Name { get; set; }
}
