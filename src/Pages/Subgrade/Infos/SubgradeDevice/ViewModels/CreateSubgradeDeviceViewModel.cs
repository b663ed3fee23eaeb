/*
 * Holds the create-device form fields. Device number, name and the three dimensions are marked
 * required. Department, supplier, model code, driver, phone and remark are optional, and the
 * remark renders as a three-row text area. Display names are localization keys, not literal
 * labels.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeDevice.ViewModels;

public class CreateSubgradeDeviceViewModel
{
    [Required]
    [Display(Name = "SubgradeDeviceDeviceNo")]
    public string DeviceNo { get; set; }
    [Required]
    [Display(Name = "SubgradeDeviceName")]
    public string Name { get; set; }
    [Required]
    [Display(Name = "SubgradeDeviceLength")]
    public double Length { get; set; }
    [Required]
    [Display(Name = "SubgradeDeviceWidth")]
    public double Width { get; set; }
    [Required]
    [Display(Name = "SubgradeDeviceHeight")]
    public double Height { get; set; }
    [Display(Name = "SubgradeDeviceDepartment")]
    public string Department { get; set; }
    [Display(Name = "SubgradeDeviceSupplier")]
    public string Supplier { get; set; }
    [Display(Name = "SubgradeDeviceModelCode")]
    public string ModelCode { get; set; }
    [Display(Name = "SubgradeDeviceDriver")]
    public string Driver { get; set; }
    [Display(Name = "SubgradeDevicePhoneNumber")]
    public string PhoneNumber { get; set; }
    /// <summary>
    /// Rows sets only the text area's height; no length limit is declared.
    /// </summary>
    [TextArea(Rows = 3)]
    [Display(Name = "SubgradeDeviceRemark")]
    public string Remark { get; set; }
}
