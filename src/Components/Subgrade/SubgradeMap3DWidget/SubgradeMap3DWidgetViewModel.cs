/*
 * Empty model that the 3D map widget hands to its view.
 */
namespace Zalvotia.Ics.Subgrade.Web.Components.Subgrade.SubgradeMap3DWidget;

public class SubgradeMap3DWidgetViewModel
{
    
}
