/*
 * End-to-end tests through the in-memory test host: menu entries per granted permission, device
 * and road lists, filters and edit modals, record storage, day lists and hourly counts, and the
 * widgets with their scripts. Each test starts on an empty database and builds its data through
 * the create pages and the record API.
 */
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Zalvotia.Ics.Subgrade.EntityFrameworkCore;
using Zalvotia.Ics.Subgrade.Infos.Dtos;
using Zalvotia.Ics.Subgrade.Records.Dtos;
using Zalvotia.Ics.Subgrade.Web.Components.Subgrade.SubgradeMap3DWidget;

namespace Zalvotia.Ics.Subgrade.Web.Tests;

public class MenuTests
{
    [Fact]
    public async Task Main_menu_has_an_entry_per_granted_permission_and_no_group_without_one()
    {
        // With no permissions given, the appsettings grants apply and every entry appears under
        // the Subgrade group; each entry reads as url">label, the way MenuAsync extracts it.
        Assert.Equal(
            "<a>Subgrade</a> /Subgrade/Home\">Home /Subgrade/Records/RealTime\">Real time /Subgrade/Records/History/Filter\">History " +
            "/Subgrade/Records/CountReport\">Count report /Subgrade/Records/Data\">Record data " +
            "/Subgrade/Infos/SubgradeDevice\">Devices /Subgrade/Infos/SubgradeRoad\">Roads", await MenuAsync());
        // Granting only the device permission leaves the group with its Devices entry alone.
        Assert.Equal("<a>Subgrade</a> /Subgrade/Infos/SubgradeDevice\">Devices", await MenuAsync("Subgrade.SubgradeDevice"));
        // An empty name overwrites every configured grant, so nothing is granted and the group
        // itself is left out.
        Assert.Equal("", await MenuAsync(""));
    }

    private static async Task<string> MenuAsync(params string[] grantedPermissions)
    {
        using var factory = new SubgradeWebFactory(grantedPermissions);
        var html = await factory.CreateClient().GetStringAsync("/Subgrade/Home");
        // Only markup before the first </nav> counts; the regex takes the literal group header or
        // the text from a link's href to its </a>, so <a href="/Subgrade/Home">Home</a> yields
        // /Subgrade/Home">Home.
        return string.Join(" ", Regex.Matches(html[..html.IndexOf("</nav>")], "<a>Subgrade</a>|(?<=<a href=\").+?(?=</a>)").Select(m => m.Value));
    }
}

public class InfosTests : SubgradeWebTest
{
    [Fact]
    public async Task Devices_are_listed_under_their_filter_and_edited_in_a_prefilled_modal()
    {
        var ids = await CreateDevicesAsync("R-01", "R-02");
        // Both devices contain R, but only R-01 contains 01, so the list holds the first Id alone.
        Assert.Equal(ids[..1], (await ListAsync<SubgradeDeviceDto>("subgrade-device?deviceNo=01&name=R")).Select(d => d.Id));
        // The filters combine: no device has both 01 in its number and 2 in its name.
        Assert.Empty(await ListAsync<SubgradeDeviceDto>("subgrade-device?deviceNo=01&name=2"));

        var edit = $"/Subgrade/Infos/SubgradeDevice/EditModal?id={ids[0]}";
        Assert.Contains("value=\"R-01\"", await _client.GetStringAsync(edit));
        var response = await PostFormAsync(edit, new() { ["ViewModel.DeviceNo"] = "R-01", ["ViewModel.Name"] = "New", ["ViewModel.Length"] = "6.5" });

        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        var device = Assert.Single(await ListAsync<SubgradeDeviceDto>("subgrade-device?name=New"));
        // The same Id now comes back under the new name, with the posted Length of 6.5.
        Assert.Equal((ids[0], 6.5), (device.Id, device.Length));
    }

    [Fact]
    public async Task Roads_are_listed_by_order_number_and_edited_in_a_prefilled_modal()
    {
        var roads = await CreateRoadsAsync("North", "South");
        // North got OrderNum 9 and South 8, so South lists first.
        Assert.Equal(["South", "North"], roads.Select(r => r.Name));

        var edit = $"/Subgrade/Infos/SubgradeRoad/EditModal?id={roads[1].Id}";
        Assert.Contains("0,0 9,0</textarea>", await _client.GetStringAsync(edit));
        await PostFormAsync(edit, new() { ["ViewModel.Name"] = "North", ["ViewModel.OrderNum"] = "0" });

        // Moving North to OrderNum 0, below South's 8, puts it first.
        Assert.Equal(["North", "South"], (await ListAsync<SubgradeRoadDto>("subgrade-road")).Select(r => r.Name));
        Assert.Single(await ListAsync<SubgradeRoadDto>("subgrade-road?name=Nor"));
    }

    [Fact]
    public async Task Create_with_an_empty_name_is_refused_and_stores_nothing()
    {
        var response = await PostFormAsync("/Subgrade/Infos/SubgradeDevice/CreateModal", new() { ["ViewModel.DeviceNo"] = "R-01" });

        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Contains("The Name field is required.", await response.Content.ReadAsStringAsync());
        Assert.Empty(await ListAsync<SubgradeDeviceDto>("subgrade-device"));
    }
}

public class RecordsTests : SubgradeWebTest
{
    private static readonly DateTime Day = new(2026, 12, 1, 10, 0, 0);

    [Fact]
    public async Task Records_come_back_for_the_device_and_day_in_time_order_and_are_counted_per_hour()
    {
        var ids = await CreateDevicesAsync("R-01", "R-02");
        // R-01 reports at 10:30, 10:00, 11:00 and at 10:00 the next day, out of time order; R-02
        // reports at 10:00.
        foreach (var (device, time) in new[] { ("R-01", Day.AddHours(0.5)), ("R-01", Day), ("R-01", Day.AddHours(1)), ("R-01", Day.AddDays(1)), ("R-02", Day) })
        {
            await PostRecordAsync(device, time);
        }

        var query = $"?recordTime=2026-12-01&clientId={ids[0]}";
        var records = await ListAsync<SubgradeRecordDataDto>("subgrade-record-data" + query);
        // The next-day record and R-02's are left out, and the rest come back sorted by time.
        Assert.Equal([Day, Day.AddHours(0.5), Day.AddHours(1)], records.Select(r => r.RecordTime));
        var counts = await ListAsync<SubgradeRecordDataCountDto>("subgrade-record-data/count-report" + query);
        // Hour 10 holds 10:00 and 10:30, hour 11 holds 11:00; the 22 zero rows are filtered out
        // before comparing.
        Assert.Equal([new(10, 2), new(11, 1)], counts.Where(c => c.Count > 0));
    }

    [Fact]
    public async Task A_record_of_an_unknown_device_is_refused_and_not_stored()
    {
        await CreateDevicesAsync("R-01");

        Assert.Equal(HttpStatusCode.BadRequest, (await PostRecordAsync("R-09", Day)).StatusCode);
        using var scope = _factory.Services.CreateScope();
        // The table is read straight from a scope of the host's services, since the API lists
        // records only per device and day.
        Assert.Empty(scope.ServiceProvider.GetRequiredService<SubgradeDbContext>().SubgradeRecordDatas);
    }

    [Theory]
    [InlineData("Data")]
    [InlineData("CountReport")]
    [InlineData("History/Filter")]
    public async Task Record_pages_open_on_today_with_the_devices_as_options(string page)
    {
        var ids = await CreateDevicesAsync("R-01", "R-02");

        var html = await _client.GetStringAsync("/Subgrade/Records/" + page);
        // Device options follow list order, with the Id as value and DeviceNo as text; the date
        // input starts on today, in the yyyy-MM-dd form the dynamic form uses for dates.
        Assert.Contains($"<option value=\"{ids[0]}\">R-01</option>\n<option value=\"{ids[1]}\">R-02</option>", html);
        Assert.Contains($"type=\"date\" value=\"{DateTime.Today:yyyy-MM-dd}\"", html);
    }
}

public class WidgetsTests : SubgradeWebTest
{
    [Fact]
    public async Task Home_widget_offers_the_roads_in_its_picker_with_echarts()
    {
        var roads = await CreateRoadsAsync("North", "South");

        var html = await _client.GetStringAsync("/Subgrade/Home");
        // The picker lists roads by OrderNum, so South, with 8, comes before North, with 9.
        Assert.Contains($"<option value=\"{roads[0].Id}\">South</option>\n<option value=\"{roads[1].Id}\">North</option>", html);
        Assert.Contains("<script src=\"/libs/echarts/echarts.min.js\">", html);
    }

    [Fact]
    public async Task Online_list_has_a_device_with_a_fresh_record_at_its_latest_and_not_one_with_an_old_record()
    {
        await CreateDevicesAsync("R-01", "R-02");
        // R-01 reports one minute ago with X 3 and now with X 7; R-02 only ten minutes ago,
        // outside the five-minute window.
        await PostRecordAsync("R-01", DateTime.Now.AddMinutes(-1), x: 3);
        await PostRecordAsync("R-01", DateTime.Now, x: 7);
        await PostRecordAsync("R-02", DateTime.Now.AddMinutes(-10));

        var online = Assert.Single(await ListAsync<SubgradeOnlineDeviceDto>("subgrade-record-data/online"));
        // R-01 appears once, with its newest record's X of 7.
        Assert.Equal(("R-01", 7), (online.Device.DeviceNo, online.X));
    }

    [Theory]
    [InlineData("?height=30rem", "30rem")]
    [InlineData("", "18rem")]
    public async Task Dashboard_renders_the_online_list_at_the_height_of_its_query(string query, string height) =>
        Assert.Contains("<h5>Rollers online</h5>\n<div data-widget-name=\"SubgradeOnlineListWidget\" data-widget-auto-init>" +
            $"<div class=\"subgrade-online-list\" style=\"height: {height}\">", await _client.GetStringAsync("/Dashboard" + query));

    [Fact]
    public async Task Real_time_page_carries_both_widgets_and_serves_the_map_scripts_in_their_order()
    {
        var html = await _client.GetStringAsync("/Subgrade/Records/RealTime");

        Assert.Contains("<div data-widget-name=\"SubgradeMap3DWidget\" data-widget-auto-init><div class=\"hmap-container", html);
        Assert.Contains("SubgradeOnlineListWidget\" data-widget-auto-init><div class=\"subgrade-online-list", html);
        var files = typeof(SubgradeMap3DWidgetViewComponent).GetCustomAttribute<WidgetAttribute>().ScriptFiles;
        var scripts = Regex.Matches(html, "(?<=<script src=\")[^\"]+").Select(m => m.Value).ToList();
        // The map widget's ScriptFiles must appear one after another, in the declared order, from
        // where the first of them is found.
        Assert.Equal(files, scripts.Skip(scripts.IndexOf(files[0])).Take(files.Length));
        // Every script on the page must load with 200, which relies on the Components and Pages
        // folders being served as static files.
        foreach (var file in scripts)
        {
            Assert.Equal(HttpStatusCode.OK, (await _client.GetAsync(file)).StatusCode);
        }
    }
}
