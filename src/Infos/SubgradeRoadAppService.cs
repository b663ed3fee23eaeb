/*
 * Road lists on the CRUD base, always sorted by ascending OrderNum: a null name returns every
 * road, otherwise only roads whose name contains it, so "Nor" keeps North alone.
 */
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Subgrade.EntityFrameworkCore;
using Zalvotia.Ics.Subgrade.Infos.Dtos;

namespace Zalvotia.Ics.Subgrade.Infos;

public class SubgradeRoadAppService(SubgradeDbContext dbContext, IMapper mapper)
    : SubgradeCrudAppService<SubgradeRoad, SubgradeRoadDto, CreateSubgradeRoadDto, UpdateSubgradeRoadDto>(dbContext, mapper),
        ISubgradeRoadAppService
{
    public Task<ListResultDto<SubgradeRoadDto>> GetAllListAsync() => GetListAsync(null);

    public Task<ListResultDto<SubgradeRoadDto>> GetListAsync(string name) =>
        ListAsync(roads => roads.Where(r => name == null || r.Name.Contains(name)).OrderBy(r => r.OrderNum));
}
