/*
 * Adds a localized Subgrade group to the main menu with one link per page the current user is
 * granted. Each permission is checked in turn and only granted links are added, so the group's
 * contents differ per user. The group is attached only when it ends up with at least one item,
 * which keeps an empty heading out of the menu.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.Subgrade.Localization;
using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.Subgrade.Web.Menus;

public class SubgradeMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // Other menus, such as the user menu, pass through untouched.
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {

        // Menu text comes from the SubgradeResource localization, so each key such as
        // Menu:SubgradeHome needs an entry there.
        var l = context.GetLocalizer<SubgradeResource>();

        // The group has no URL of its own. It is a container named by Prefix and added to the
        // menu's top level at order 1000.
        var group = new ApplicationMenuItem(
            SubgradeMenus.Prefix,
            l["Menu:Subgrade"],
            order: 1000
        );

        // Every link below follows this pattern: permission name, menu name from SubgradeMenus,
        // localized text and page route, all at order 1000.
        if (await context.IsGrantedAsync("Subgrade.SubgradeHome"))
        {
            group.AddItem(new ApplicationMenuItem(
           SubgradeMenus.SubgradeHome,
           l["Menu:SubgradeHome"],
           "/Subgrade/Home",
           order: 1000
       ));
        }

        if (await context.IsGrantedAsync("Subgrade.SubgradeRecordRealTime"))
        {
            group.AddItem(new ApplicationMenuItem(
            SubgradeMenus.SubgradeRecordRealTime,
            l["Menu:SubgradeRecordRealTime"],
            "/Subgrade/Records/RealTime",
            order: 1000
       ));
        }

        if (await context.IsGrantedAsync("Subgrade.SubgradeRecordHistory"))
        {
            group.AddItem(new ApplicationMenuItem(
          SubgradeMenus.SubgradeRecordHistory,
          l["Menu:SubgradeRecordHistory"],
          "/Subgrade/Records/History/Filter",
          order: 1000
      ));
        }

        if (await context.IsGrantedAsync("Subgrade.SubgradeRecordCountReport"))
        {
            group.AddItem(new ApplicationMenuItem(
            SubgradeMenus.SubgradeRecordCountReport,
            l["Menu:SubgradeRecordCountReport"],
            "/Subgrade/Records/CountReport",
            order: 1000
      ));
        }



        if (await context.IsGrantedAsync("Subgrade.SubgradeRecordData"))
        {
            group.AddItem(new ApplicationMenuItem(
           SubgradeMenus.SubgradeRecordData,
           l["Menu:SubgradeRecordData"],
           "/Subgrade/Records/Data",
           order: 1000
       ));
        }

        if (await context.IsGrantedAsync("Subgrade.SubgradeDevice"))
        {
            group.AddItem(new ApplicationMenuItem(
                    SubgradeMenus.SubgradeDevice,
                    l["Menu:SubgradeDevice"],
                    "/Subgrade/Infos/SubgradeDevice",
                    order: 1000
           ));
        }

        if (await context.IsGrantedAsync("Subgrade.SubgradeRoad"))
        {
            group.AddItem(new ApplicationMenuItem(
                     SubgradeMenus.SubgradeRoad,
                     l["Menu:SubgradeRoad"],
                     "/Subgrade/Infos/SubgradeRoad",
                     order: 1000
            ));
        }

        if (group.Items.Count > 0)
        {
            context.Menu.AddItem(group);
        }

    }

}
