/*
 * Contract for position records: store one per device report, read one device's records of a
 * calendar day, count them per hour of that day, and list devices that reported lately.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Subgrade.Records.Dtos;

namespace Zalvotia.Ics.Subgrade.Records;

public interface ISubgradeRecordDataAppService
{
    /// <summary>
    /// Null, storing nothing, for an unknown DeviceNo.
    /// </summary>
    Task<SubgradeRecordDataDto> CreateAsync(CreateSubgradeRecordDataDto input);
    Task<ListResultDto<SubgradeRecordDataDto>> GetListAsync(DateTime recordTime, Guid clientId);
    Task<ListResultDto<SubgradeRecordDataCountDto>> GetCountReportAsync(DateTime recordTime, Guid clientId);
    Task<ListResultDto<SubgradeOnlineDeviceDto>> GetOnlineListAsync();
}
