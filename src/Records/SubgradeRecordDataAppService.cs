/*
 * Stores device position reports and answers three reads: one device's records of a day, their
 * count per hour, and each recently heard device's latest position. List and count both go through
 * GetDayAsync, so they always see the same records.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Subgrade.EntityFrameworkCore;
using Zalvotia.Ics.Subgrade.Records.Dtos;

namespace Zalvotia.Ics.Subgrade.Records;

public class SubgradeRecordDataAppService(SubgradeDbContext dbContext) : ISubgradeRecordDataAppService
{
    public async Task<SubgradeRecordDataDto> CreateAsync(CreateSubgradeRecordDataDto input)
    {
        // DeviceNo must match exactly; with no such device nothing is added and the caller gets
        // null.
        if (await dbContext.SubgradeDevices.FirstOrDefaultAsync(d => d.DeviceNo == input.DeviceNo) is not { } device)
        {
            return null;
        }
        var record = dbContext.Add(new SubgradeRecordData { ClientId = device.Id, RecordTime = input.RecordTime, X = input.X, Y = input.Y });
        await dbContext.SaveChangesAsync();
        return record.Entity;
    }

    public async Task<ListResultDto<SubgradeRecordDataDto>> GetListAsync(DateTime recordTime, Guid clientId) =>
        new(await GetDayAsync(recordTime, clientId));

    public async Task<ListResultDto<SubgradeRecordDataCountDto>> GetCountReportAsync(DateTime recordTime, Guid clientId)
    {
        var records = await GetDayAsync(recordTime, clientId);
        // All 24 hours come back, empty ones with 0: records at 10:00, 10:30 and 11:00 give (10,
        // 2), (11, 1) and 22 zero rows.
        return new(Enumerable.Range(0, 24).Select(hour => new SubgradeRecordDataCountDto(hour, records.Count(r => r.RecordTime.Hour == hour))).ToList());
    }

    public async Task<ListResultDto<SubgradeOnlineDeviceDto>> GetOnlineListAsync()
    {
        // RecordTime is compared with the local clock, with no time zone conversion; a record six
        // minutes old falls outside.
        var since = DateTime.Now.AddMinutes(-5);
        var recent = await dbContext.SubgradeRecordDatas.Where(r => r.RecordTime >= since)
            .Join(dbContext.SubgradeDevices, r => r.ClientId, d => d.Id, (r, d) => new SubgradeOnlineDeviceDto(d, r.RecordTime, r.X, r.Y))
            .ToListAsync();
        // The join runs in the database, the grouping in memory: each device appears once with its
        // newest record, and devices without a recent record not at all.
        return new(recent.GroupBy(o => o.Device.Id).Select(g => g.MaxBy(o => o.RecordTime)).ToList());
    }

    /// <summary>
    /// The window runs from midnight of the given day up to, but not including, the next midnight,
    /// so the time of day passed in is ignored and a record at the next midnight belongs to the
    /// next day.
    /// </summary>
    private Task<List<SubgradeRecordData>> GetDayAsync(DateTime day, Guid clientId) => dbContext.SubgradeRecordDatas
        .Where(r => r.ClientId == clientId && r.RecordTime >= day.Date && r.RecordTime < day.Date.AddDays(1))
        .OrderBy(r => r.RecordTime)
        .ToListAsync();
}
