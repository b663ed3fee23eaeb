using System.Net.Http.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Subgrade.Web.Tests;

/// <summary>
/// The real host on a database file of its own; given permissions replace the seven of appsettings.json.
/// </summary>
public class SubgradeWebFactory(params string[] grantedPermissions) : WebApplicationFactory<Program>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempPath()}subgrade-{Guid.NewGuid()}.db");
        for (var i = 0; i < 7 && grantedPermissions.Length > 0; i++)
        {
            builder.UseSetting($"GrantedPermissions:{i}", grantedPermissions.ElementAtOrDefault(i) ?? "");
        }
    }
}

public abstract class SubgradeWebTest : IDisposable
{
    protected readonly SubgradeWebFactory _factory = new();
    protected readonly HttpClient _client;

    protected SubgradeWebTest() => _client = _factory.CreateClient();

    public void Dispose() => _factory.Dispose();

    protected async Task<IReadOnlyList<T>> ListAsync<T>(string url) => (await _client.GetFromJsonAsync<ListResultDto<T>>(url)).Items;

    /// <summary>
    /// Opens the page as the modal manager does, then posts the fields with its antiforgery token.
    /// </summary>
    protected async Task<HttpResponseMessage> PostFormAsync(string page, Dictionary<string, string> fields)
    {
        var html = await _client.GetStringAsync(page);
        fields["__RequestVerificationToken"] = Regex.Match(html, "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        return await _client.PostAsync(page, new FormUrlEncodedContent(fields));
    }

    protected Task CreateDeviceAsync(string deviceNo, string name = "Roller") =>
        PostFormAsync("/Subgrade/Infos/SubgradeDevice/CreateModal", new() { ["ViewModel.DeviceNo"] = deviceNo, ["ViewModel.Name"] = name });
}
