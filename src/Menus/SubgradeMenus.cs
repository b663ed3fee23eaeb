/*
 * Holds the menu item names used by the menu contributor, each built from Prefix plus a dot, so
 * SubgradeDevice becomes Subgrade.SubgradeDevice. Being const, the values are compiled into their
 * callers.
 */
namespace Zalvotia.Ics.Subgrade.Web.Menus;

public class SubgradeMenus
{
    public const string Prefix = "Subgrade";
    public const string SubgradeDevice = Prefix + ".SubgradeDevice";
    public const string SubgradeRoad = Prefix + ".SubgradeRoad";
    public const string SubgradeRecordData = Prefix + ".SubgradeRecordData";
    public const string SubgradeRecordHistory = Prefix + ".SubgradeRecordHistory";
    public const string SubgradeRecordRealTime = Prefix + ".SubgradeRecordRealTime";
    public const string SubgradeHome = Prefix + ".SubgradeHome";
    public const string SubgradeRecordCountReport = Prefix + ".SubgradeRecordCountReport"; 
}
