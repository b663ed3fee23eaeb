using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Subgrade.EntityFrameworkCore;
using Zalvotia.Ics.Subgrade.Records.Dtos;

namespace Zalvotia.Ics.Subgrade.Records;

public class SubgradeRecordDataAppService(SubgradeDbContext dbContext, IMapper mapper) : ISubgradeRecordDataAppService
{
    public async Task<SubgradeRecordDataDto> CreateAsync(CreateSubgradeRecordDataDto input)
    {
        var device = await dbContext.SubgradeDevices.FirstOrDefaultAsync(d => d.DeviceNo == input.DeviceNo);
        if (device == null)
        {
            return null;
        }
        var record = new SubgradeRecordData { ClientId = device.Id, RecordTime = input.RecordTime, X = input.X, Y = input.Y };
        dbContext.Add(record);
        await dbContext.SaveChangesAsync();
        return mapper.Map<SubgradeRecordDataDto>(record);
    }

    public async Task<ListResultDto<SubgradeRecordDataDto>> GetListAsync(DateTime recordTime, Guid clientId) =>
        new(mapper.Map<List<SubgradeRecordDataDto>>(await GetDayAsync(recordTime, clientId)));

    public async Task<ListResultDto<SubgradeRecordDataCountDto>> GetCountReportAsync(DateTime recordTime, Guid clientId)
    {
        var records = await GetDayAsync(recordTime, clientId);
        return new(Enumerable.Range(0, 24).Select(hour => new SubgradeRecordDataCountDto(hour, records.Count(r => r.RecordTime.Hour == hour))).ToList());
    }

    private Task<List<SubgradeRecordData>> GetDayAsync(DateTime day, Guid clientId) => dbContext.SubgradeRecordDatas
        .Where(r => r.ClientId == clientId && r.RecordTime >= day.Date && r.RecordTime < day.Date.AddDays(1))
        .OrderBy(r => r.RecordTime)
        .ToListAsync();
}
