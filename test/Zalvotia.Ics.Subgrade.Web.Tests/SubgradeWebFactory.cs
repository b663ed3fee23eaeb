/*
 * Test host pieces: a WebApplicationFactory that points the app at a new SQLite file and can
 * override granted permissions, and a base class giving each test its own host and client, with
 * helpers that create devices and roads through the real create pages and read the JSON API.
 */
using System.Net.Http.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Subgrade.Infos.Dtos;

namespace Zalvotia.Ics.Subgrade.Web.Tests;

/// <summary>
/// The host on a database of its own; given permissions replace appsettings.json's.
/// </summary>
public class SubgradeWebFactory(params string[] grantedPermissions) : WebApplicationFactory<Program>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        // A new Guid in the file name puts every factory on an empty database of its own.
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempPath()}subgrade-{Guid.NewGuid()}.db");
        // Configuration arrays merge by index, so indexes 0 to 6 are written, padded with empty
        // strings that grant nothing, to overwrite the appsettings entries: a lone "" clears them
        // all, and no arguments leave them as they are.
        for (var i = 0; i < 7 && grantedPermissions.Length > 0; i++)
        {
            builder.UseSetting($"GrantedPermissions:{i}", grantedPermissions.ElementAtOrDefault(i) ?? "");
        }
    }
}

public abstract class SubgradeWebTest : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets a fresh factory and database, and
    /// Dispose stops that host.
    /// </summary>
    protected readonly SubgradeWebFactory _factory = new();
    protected readonly HttpClient _client;

    protected SubgradeWebTest() => _client = _factory.CreateClient();

    public void Dispose() => _factory.Dispose();

    protected async Task<IReadOnlyList<T>> ListAsync<T>(string api) =>
        (await _client.GetFromJsonAsync<ListResultDto<T>>("/api/subgrade/" + api)).Items;

    /// <summary>
    /// Opens the page, then posts the fields with its antiforgery token.
    /// </summary>
    protected async Task<HttpResponseMessage> PostFormAsync(string page, Dictionary<string, string> fields)
    {
        var html = await _client.GetStringAsync(page);
        // The regex takes the value after the first hidden input whose name ends in Token; with no
        // match the field is sent empty.
        fields["__RequestVerificationToken"] = Regex.Match(html, "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        return await _client.PostAsync(page, new FormUrlEncodedContent(fields));
    }

    protected Task<HttpResponseMessage> PostRecordAsync(string deviceNo, DateTime recordTime, double x = 1) =>
        _client.PostAsJsonAsync("/api/subgrade/subgrade-record-data", new { deviceNo, recordTime, x, y = 2 });

    protected async Task<Guid[]> CreateDevicesAsync(params string[] deviceNos)
    {
        foreach (var no in deviceNos)
        {
            await PostFormAsync("/Subgrade/Infos/SubgradeDevice/CreateModal", new() { ["ViewModel.DeviceNo"] = no, ["ViewModel.Name"] = no });
        }
        // Returns the Ids of every listed device, in list order, not only of those just created.
        return (await ListAsync<SubgradeDeviceDto>("subgrade-device")).Select(d => d.Id).ToArray();
    }

    /// <summary>
    /// Roads in reverse order of their OrderNum.
    /// </summary>
    protected async Task<IReadOnlyList<SubgradeRoadDto>> CreateRoadsAsync(params string[] names)
    {
        foreach (var name in names)
        {
            await PostFormAsync("/Subgrade/Infos/SubgradeRoad/CreateModal",
                new() { ["ViewModel.Name"] = name, ["ViewModel.OrderNum"] = $"{9 - Array.IndexOf(names, name)}", ["ViewModel.PathLeft"] = "0,0 9,0" });
        }
        return await ListAsync<SubgradeRoadDto>("subgrade-road");
    }
}
