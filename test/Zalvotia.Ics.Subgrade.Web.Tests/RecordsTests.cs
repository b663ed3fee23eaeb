using System.Net;
using System.Net.Http.Json;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.Subgrade.EntityFrameworkCore;
using Zalvotia.Ics.Subgrade.Infos.Dtos;
using Zalvotia.Ics.Subgrade.Records.Dtos;

namespace Zalvotia.Ics.Subgrade.Web.Tests;

public class RecordsTests : SubgradeWebTest
{
    private static readonly DateTime Day = new(2026, 12, 1);

    private async Task<Guid[]> CreateDevicesAsync()
    {
        await CreateDeviceAsync("R-01", "Roller one");
        await CreateDeviceAsync("R-02", "Roller two");
        return (await ListAsync<SubgradeDeviceDto>("/api/subgrade/subgrade-device")).Select(d => d.Id).ToArray();
    }

    private Task<HttpResponseMessage> PostRecordAsync(string deviceNo, DateTime recordTime, double x = 1) =>
        _client.PostAsJsonAsync("/api/subgrade/subgrade-record-data", new { deviceNo, recordTime, x, y = 2 });

    [Fact]
    public async Task Records_come_back_for_the_chosen_device_and_day_in_time_order_and_are_counted_per_hour()
    {
        var ids = await CreateDevicesAsync();
        await PostRecordAsync("R-01", Day.AddHours(10.5), x: 3);
        await PostRecordAsync("R-01", Day.AddHours(10.1), x: 4);
        await PostRecordAsync("R-01", Day.AddHours(11));
        await PostRecordAsync("R-01", Day.AddDays(1).AddHours(10));
        await PostRecordAsync("R-02", Day.AddHours(10));

        var query = $"recordTime=2026-12-01&clientId={ids[0]}";
        var records = await ListAsync<SubgradeRecordDataDto>($"/api/subgrade/subgrade-record-data?{query}");
        Assert.Equal([Day.AddHours(10.1), Day.AddHours(10.5), Day.AddHours(11)], records.Select(r => r.RecordTime));
        Assert.Equal((4, 2), (records[0].X, records[0].Y));

        var counts = await ListAsync<SubgradeRecordDataCountDto>($"/api/subgrade/subgrade-record-data/count-report?{query}");
        Assert.Equal(24, counts.Count);
        Assert.Equal([new(10, 2), new(11, 1)], counts.Where(c => c.Count > 0));
    }

    [Fact]
    public async Task A_record_of_an_unknown_device_is_refused_and_not_stored()
    {
        await CreateDevicesAsync();

        Assert.Equal(HttpStatusCode.BadRequest, (await PostRecordAsync("R-09", Day)).StatusCode);
        using var scope = _factory.Services.CreateScope();
        Assert.Empty(scope.ServiceProvider.GetRequiredService<SubgradeDbContext>().SubgradeRecordDatas);
    }

    [Theory]
    [InlineData("/Subgrade/Records/Data")]
    [InlineData("/Subgrade/Records/CountReport")]
    public async Task Record_pages_open_on_today_with_the_devices_as_options(string page)
    {
        var ids = await CreateDevicesAsync();

        var html = await _client.GetStringAsync(page);
        Assert.Contains($"<option value=\"{ids[0]}\">Roller one</option>\n<option value=\"{ids[1]}\">Roller two</option>", html);
        Assert.Contains($"type=\"date\" value=\"{DateTime.Today:yyyy-MM-dd}\"", html);
    }
}
