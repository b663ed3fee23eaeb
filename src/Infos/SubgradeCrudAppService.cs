/*
 * Generic EF Core create, read and update for the device and road services. Each entity derives
 * from its read DTO, so found or saved entities are returned as DTOs unmapped; AutoMapper only
 * copies input onto an entity. Subclasses list by passing ListAsync a filter, which is run on the
 * entity's set.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Subgrade.EntityFrameworkCore;

namespace Zalvotia.Ics.Subgrade.Infos;

public abstract class SubgradeCrudAppService<TEntity, TDto, TCreateDto, TUpdateDto>(SubgradeDbContext dbContext, IMapper mapper)
    where TEntity : class, TDto
{
    public async Task<TDto> GetAsync(Guid id) => await dbContext.FindAsync<TEntity>(id);

    public async Task<TDto> CreateAsync(TCreateDto input)
    {
        var entity = mapper.Map<TEntity>(input);
        // Adding gives the Guid key its value before saving, so the returned entity already
        // carries its new Id.
        dbContext.Add(entity);
        await dbContext.SaveChangesAsync();
        return entity;
    }

    public async Task<TDto> UpdateAsync(Guid id, TUpdateDto input)
    {
        // FindAsync returns a tracked entity, so the values the mapper copies onto it are what
        // SaveChangesAsync writes.
        var entity = mapper.Map(input, await dbContext.FindAsync<TEntity>(id));
        await dbContext.SaveChangesAsync();
        return entity;
    }

    protected async Task<ListResultDto<TDto>> ListAsync(Func<IQueryable<TEntity>, IQueryable<TEntity>> filter) =>
        new(await filter(dbContext.Set<TEntity>()).ToListAsync());
}
