/*
 * Road service contract: one road by Id, every road, roads filtered by name, create, and update by
 * Id, each answering with read DTOs.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Subgrade.Infos.Dtos;

namespace Zalvotia.Ics.Subgrade.Infos;

public interface ISubgradeRoadAppService
{
    Task<SubgradeRoadDto> GetAsync(Guid id);
    Task<ListResultDto<SubgradeRoadDto>> GetAllListAsync();
    Task<ListResultDto<SubgradeRoadDto>> GetListAsync(string name);
    Task<SubgradeRoadDto> CreateAsync(CreateSubgradeRoadDto input);
    Task<SubgradeRoadDto> UpdateAsync(Guid id, UpdateSubgradeRoadDto input);
}
