/*
 * Holds the create-road form fields, with separate path, width, start pile and offset values for
 * the right and left sides. Name, the numeric values and the order number are marked required; the
 * two paths are optional five-row text areas.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Subgrade.Web.Pages.Subgrade.Infos.SubgradeRoad.ViewModels;

public class CreateSubgradeRoadViewModel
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
