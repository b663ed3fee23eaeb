using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Subgrade.EntityFrameworkCore;

namespace Zalvotia.Ics.Subgrade.Infos;

/// <summary>
/// Get, create, update and list of one entity, mapped to its DTOs with AutoMapper.
/// </summary>
public abstract class SubgradeCrudAppService<TEntity, TDto, TCreateDto, TUpdateDto>(SubgradeDbContext dbContext, IMapper mapper)
    where TEntity : class
{
    public async Task<TDto> GetAsync(Guid id) => mapper.Map<TDto>(await dbContext.FindAsync<TEntity>(id));

    public async Task<TDto> CreateAsync(TCreateDto input)
    {
        var entity = mapper.Map<TEntity>(input);
        dbContext.Add(entity);
        await dbContext.SaveChangesAsync();
        return mapper.Map<TDto>(entity);
    }

    public async Task<TDto> UpdateAsync(Guid id, TUpdateDto input)
    {
        var entity = await dbContext.FindAsync<TEntity>(id);
        mapper.Map(input, entity);
        await dbContext.SaveChangesAsync();
        return mapper.Map<TDto>(entity);
    }

    protected async Task<ListResultDto<TDto>> ListAsync(Func<IQueryable<TEntity>, IQueryable<TEntity>> filter) =>
        new(mapper.Map<List<TDto>>(await filter(dbContext.Set<TEntity>()).ToListAsync()));
}
