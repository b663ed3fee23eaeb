/*
 * Holds the CSS height string given to the online list widget's view.
 */
namespace Zalvotia.Ics.Subgrade.Web.Components.Subgrade.SubgradeOnlineListWidget;

public class SubgradeOnlineListWidgetViewModel
{
    public string Height { get; set; }
}
