/*
 * Holds the edit-road form fields, with the same fields, required marks and label keys as the
 * create view model. The edit modal fills it from the loaded road DTO and maps it to the update
 * DTO, so names here line up with those types.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeRoad.ViewModels;

public class EditSubgradeRoadViewModel
{
    [Required]
    [Display(Name = "SubgradeRoadName")]
    public string Name { get; set; }    
    [TextArea(Rows = 5)]
    [Display(Name = "SubgradeRoadPathRight")]
    public string PathRight { get; set; }
    [TextArea(Rows = 5)]
    [Display(Name = "SubgradeRoadPathLeft")]
    public string PathLeft { get; set; }
    [Required]
    [Display(Name = "SubgradeRoadWidthRight")]
    public double WidthRight { get; set; }
    [Required]
    [Display(Name = "SubgradeRoadWidthLeft")]
    public double WidthLeft { get; set; }
    /// <summary>
    /// Start piles and the order number are integers, while widths and offsets are doubles.
    /// </summary>
    [Required]
    [Display(Name = "SubgradeRoadStartPileRight")]
    public int StartPileRight { get; set; }
    [Required]
    [Display(Name = "SubgradeRoadStartPileLeft")]
    public int StartPileLeft { get; set; }
    [Required]
    [Display(Name = "SubgradeRoadOffsetRight")]
    public double OffsetRight { get; set; }
    [Required]
    [Display(Name = "SubgradeRoadOffsetLeft")]
    public double OffsetLeft { get; set; }
    [Required]
    [Display(Name = "SubgradeRoadOrderNum")]
    public int OrderNum { get; set; }
}
