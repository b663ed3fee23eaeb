using System.Net;
using Zalvotia.Ics.Subgrade.Infos.Dtos;

namespace Zalvotia.Ics.Subgrade.Web.Tests;

public class InfosTests : SubgradeWebTest
{
    private const string Devices = "/Subgrade/Infos/SubgradeDevice";
    private const string Roads = "/Subgrade/Infos/SubgradeRoad";

    public static Dictionary<string, string> Device(string deviceNo, string name) =>
        new() { ["ViewModel.DeviceNo"] = deviceNo, ["ViewModel.Name"] = name, ["ViewModel.Length"] = "6.5" };

    private static Dictionary<string, string> Road(string name, int orderNum) =>
        new() { ["ViewModel.Name"] = name, ["ViewModel.OrderNum"] = orderNum.ToString(), ["ViewModel.PathLeft"] = "0,0 10,0" };

    [Fact]
    public async Task Created_device_is_listed_under_its_filter_and_not_another()
    {
        Assert.Equal(HttpStatusCode.NoContent, (await PostFormAsync($"{Devices}/CreateModal", Device("R-01", "Roller one"))).StatusCode);
        await PostFormAsync($"{Devices}/CreateModal", Device("R-02", "Roller two"));

        var found = Assert.Single(await ListAsync<SubgradeDeviceDto>("/api/subgrade/subgrade-device?deviceNo=01&name=one"));
        Assert.Equal(6.5, found.Length);
        Assert.Empty(await ListAsync<SubgradeDeviceDto>("/api/subgrade/subgrade-device?deviceNo=01&name=two"));
    }

    [Fact]
    public async Task Device_edit_modal_opens_prefilled_and_its_post_changes_the_device()
    {
        await PostFormAsync($"{Devices}/CreateModal", Device("R-01", "Roller one"));
        var id = (await ListAsync<SubgradeDeviceDto>("/api/subgrade/subgrade-device"))[0].Id;

        var edit = $"{Devices}/EditModal?id={id}";
        Assert.Contains("value=\"Roller one\"", await _client.GetStringAsync(edit));
        var fields = Device("R-01", "Renamed");
        fields["Id"] = id.ToString();
        Assert.Equal(HttpStatusCode.NoContent, (await PostFormAsync(edit, fields)).StatusCode);

        Assert.Equal("Renamed", Assert.Single(await ListAsync<SubgradeDeviceDto>("/api/subgrade/subgrade-device")).Name);
    }

    [Fact]
    public async Task Roads_are_listed_by_order_number_and_edited_in_their_modal()
    {
        await PostFormAsync($"{Roads}/CreateModal", Road("North", 2));
        await PostFormAsync($"{Roads}/CreateModal", Road("South", 1));
        var roads = await ListAsync<SubgradeRoadDto>("/api/subgrade/subgrade-road");
        Assert.Equal(["South", "North"], roads.Select(r => r.Name));

        var edit = $"{Roads}/EditModal?id={roads[1].Id}";
        Assert.Contains("0,0 10,0</textarea>", await _client.GetStringAsync(edit));
        var fields = Road("North", 0);
        fields["Id"] = roads[1].Id.ToString();
        await PostFormAsync(edit, fields);

        Assert.Equal(["North", "South"], (await ListAsync<SubgradeRoadDto>("/api/subgrade/subgrade-road")).Select(r => r.Name));
        Assert.Equal("North", Assert.Single(await ListAsync<SubgradeRoadDto>("/api/subgrade/subgrade-road?name=Nor")).Name);
    }

    [Fact]
    public async Task Create_with_an_empty_name_is_refused_and_stores_nothing()
    {
        var response = await PostFormAsync($"{Devices}/CreateModal", Device("R-01", ""));

        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Contains("The Name field is required.", await response.Content.ReadAsStringAsync());
        Assert.Empty(await ListAsync<SubgradeDeviceDto>("/api/subgrade/subgrade-device"));
    }
}
