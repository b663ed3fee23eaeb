/*
 * Carries the widget's CSS height and the road options for its dropdown to the view.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
namespace Zalvotia.Ics.Subgrade.Web.Components.Subgrade.SubgradeHomeWidget;

public class SubgradeHomeWidgetViewModel
{
    public string Height { get; set; }
    public List<SelectListItem> RoadList { get; set; }
}
