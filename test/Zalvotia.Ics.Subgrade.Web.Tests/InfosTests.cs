using System.Net;
using Zalvotia.Ics.Subgrade.Infos.Dtos;

namespace Zalvotia.Ics.Subgrade.Web.Tests;

public class InfosTests : SubgradeWebTest
{
    private const string DeviceApi = "/api/subgrade/subgrade-device";
    private const string RoadApi = "/api/subgrade/subgrade-road";

    private static Dictionary<string, string> Road(string name, int orderNum, Guid? id = null) => new()
    {
        ["ViewModel.Name"] = name, ["ViewModel.OrderNum"] = orderNum.ToString(), ["ViewModel.PathLeft"] = "0,0 9,0", ["Id"] = id.ToString()
    };

    [Fact]
    public async Task Created_device_is_listed_under_its_filter_and_not_another()
    {
        await CreateDeviceAsync("R-01", "Roller one");
        await CreateDeviceAsync("R-02", "Roller two");

        Assert.Equal("R-01", Assert.Single(await ListAsync<SubgradeDeviceDto>($"{DeviceApi}?deviceNo=01&name=one")).DeviceNo);
        Assert.Empty(await ListAsync<SubgradeDeviceDto>($"{DeviceApi}?deviceNo=01&name=two"));
    }

    [Fact]
    public async Task Device_edit_modal_opens_prefilled_and_its_post_changes_the_device()
    {
        await CreateDeviceAsync("R-01", "Roller one");
        var edit = $"/Subgrade/Infos/SubgradeDevice/EditModal?id={(await ListAsync<SubgradeDeviceDto>(DeviceApi))[0].Id}";
        Assert.Contains("value=\"Roller one\"", await _client.GetStringAsync(edit));

        var response = await PostFormAsync(edit, new() { ["ViewModel.DeviceNo"] = "R-01", ["ViewModel.Name"] = "Renamed", ["ViewModel.Length"] = "6.5" });

        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        var device = Assert.Single(await ListAsync<SubgradeDeviceDto>(DeviceApi));
        Assert.Equal(("Renamed", 6.5), (device.Name, device.Length));
    }

    [Fact]
    public async Task Roads_are_listed_by_order_number_and_edited_in_their_modal()
    {
        await PostFormAsync("/Subgrade/Infos/SubgradeRoad/CreateModal", Road("North", 2));
        await PostFormAsync("/Subgrade/Infos/SubgradeRoad/CreateModal", Road("South", 1));
        var roads = await ListAsync<SubgradeRoadDto>(RoadApi);
        Assert.Equal(["South", "North"], roads.Select(r => r.Name));

        var edit = $"/Subgrade/Infos/SubgradeRoad/EditModal?id={roads[1].Id}";
        Assert.Contains("0,0 9,0</textarea>", await _client.GetStringAsync(edit));
        await PostFormAsync(edit, Road("North", 0, roads[1].Id));

        Assert.Equal(["North", "South"], (await ListAsync<SubgradeRoadDto>(RoadApi)).Select(r => r.Name));
        Assert.Equal("North", Assert.Single(await ListAsync<SubgradeRoadDto>($"{RoadApi}?name=Nor")).Name);
    }

    [Fact]
    public async Task Create_with_an_empty_name_is_refused_and_stores_nothing()
    {
        var response = await PostFormAsync("/Subgrade/Infos/SubgradeDevice/CreateModal", new() { ["ViewModel.DeviceNo"] = "R-01" });

        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Contains("The Name field is required.", await response.Content.ReadAsStringAsync());
        Assert.Empty(await ListAsync<SubgradeDeviceDto>(DeviceApi));
    }
}
