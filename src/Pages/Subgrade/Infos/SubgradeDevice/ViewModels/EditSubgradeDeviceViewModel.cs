/*
 * Holds the edit-device form fields, with the same fields, required marks and label keys as the
 * create view model. The edit modal fills it from the loaded device DTO and maps it to the update
 * DTO on save, so field names here line up with those DTO types.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeDevice.ViewModels;

public class EditSubgradeDeviceViewModel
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
