namespace Zalvotia.Ics.Subgrade.Web.Tests;

public class MenuTests
{
    [Fact]
    public async Task Main_menu_has_an_entry_per_granted_permission_and_no_group_without_one()
    {
        var all = await MenuAsync();
        string[] entries =
        [
            "<a href=\"/Subgrade/Home\">Home</a>",
            "<a href=\"/Subgrade/Records/RealTime\">Real time</a>",
            "<a href=\"/Subgrade/Records/History/Filter\">History</a>",
            "<a href=\"/Subgrade/Records/CountReport\">Count report</a>",
            "<a href=\"/Subgrade/Records/Data\">Record data</a>",
            "<a href=\"/Subgrade/Infos/SubgradeDevice\">Devices</a>",
            "<a href=\"/Subgrade/Infos/SubgradeRoad\">Roads</a>"
        ];
        Assert.Contains("<span>Subgrade</span>", all);
        Assert.All(entries, entry => Assert.Contains(entry, all));

        var devicesOnly = await MenuAsync("Subgrade.SubgradeDevice");
        Assert.Equal([entries[5]], entries.Where(devicesOnly.Contains));

        Assert.DoesNotContain("Subgrade", await MenuAsync(""));
    }

    private static async Task<string> MenuAsync(params string[] grantedPermissions)
    {
        using var factory = new SubgradeWebFactory(grantedPermissions);
        var html = await factory.CreateClient().GetStringAsync("/Subgrade/Home");
        return html[html.IndexOf("<nav")..html.IndexOf("</nav>")];
    }
}
