/*
 * Device service contract: one device by Id, every device, devices filtered by number and name,
 * create, and update by Id, each answering with read DTOs.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Subgrade.Infos.Dtos;

namespace Zalvotia.Ics.Subgrade.Infos;

public interface ISubgradeDeviceAppService
{
    Task<SubgradeDeviceDto> GetAsync(Guid id);
    Task<ListResultDto<SubgradeDeviceDto>> GetAllListAsync();
    Task<ListResultDto<SubgradeDeviceDto>> GetListAsync(string deviceNo, string name);
    Task<SubgradeDeviceDto> CreateAsync(CreateSubgradeDeviceDto input);
    Task<SubgradeDeviceDto> UpdateAsync(Guid id, UpdateSubgradeDeviceDto input);
}
