/*
 * Device lists on the CRUD base: GetAllListAsync passes null for both filters, and a null filter
 * is skipped, so it returns every device; a given filter keeps devices whose field contains it,
 * and both filters must hold.
 */
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Subgrade.EntityFrameworkCore;
using Zalvotia.Ics.Subgrade.Infos.Dtos;

namespace Zalvotia.Ics.Subgrade.Infos;

public class SubgradeDeviceAppService(SubgradeDbContext dbContext, IMapper mapper)
    : SubgradeCrudAppService<SubgradeDevice, SubgradeDeviceDto, CreateSubgradeDeviceDto, UpdateSubgradeDeviceDto>(dbContext, mapper),
        ISubgradeDeviceAppService
{
    public Task<ListResultDto<SubgradeDeviceDto>> GetAllListAsync() => GetListAsync(null, null);

    public Task<ListResultDto<SubgradeDeviceDto>> GetListAsync(string deviceNo, string name) => ListAsync(devices => devices
        .Where(d => (deviceNo == null || d.DeviceNo.Contains(deviceNo)) && (name == null || d.Name.Contains(name))));
}
