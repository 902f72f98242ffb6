/*
 * Generic base for the app services: it loads entities by id from RollerDbContext, maps with
 * IObjectMapper and saves with one SaveChangesAsync per call. Create maps a new entity through the
 * overridable MapToEntity, adds it and saves; update maps onto the tracked entity and saves; both
 * map back after saving, so generated keys appear in the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Entities;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Roller;

/// <summary>
/// Get, create and update of one entity through its DTOs; a missing id is an EntityNotFoundException.
/// </summary>
public abstract class RollerCrudAppService<TEntity, TDto, TCreateUpdateDto> : ApplicationService
    where TEntity : Entity<Guid>
{
    /// <summary>
    /// Scoped per request by AddDbContext, so every query and save in one request shares its change
    /// tracking.
    /// </summary>
    protected RollerDbContext DbContext { get; }

    protected IObjectMapper ObjectMapper { get; }

    protected RollerCrudAppService(RollerDbContext dbContext, IObjectMapper objectMapper)
    {
        DbContext = dbContext;
        ObjectMapper = objectMapper;
    }

    public virtual async Task<TDto> GetAsync(Guid id) => ObjectMapper.Map<TEntity, TDto>(await FindAsync(id));

    public virtual async Task<TDto> CreateAsync(TCreateUpdateDto input)
    {
        var entity = MapToEntity(input);
        // EF gives the Guid key a value here if it is still empty.
        DbContext.Add(entity);
        return await SaveAsync(entity);
    }

    /// <summary>
    /// Mapping onto the tracked instance lets change tracking see the edits for SaveChangesAsync.
    /// </summary>
    public virtual async Task<TDto> UpdateAsync(Guid id, TCreateUpdateDto input) =>
        await SaveAsync(ObjectMapper.Map(input, await FindAsync(id)));

    protected virtual TEntity MapToEntity(TCreateUpdateDto input) => ObjectMapper.Map<TCreateUpdateDto, TEntity>(input);

    /// <summary>
    /// FindAsync checks tracked entities before querying; null becomes EntityNotFoundException,
    /// which ABP's exception handling returns as a 404.
    /// </summary>
    protected async Task<TEntity> FindAsync(Guid id) =>
        await DbContext.Set<TEntity>().FindAsync(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);

    protected async Task<TDto> SaveAsync(TEntity entity)
    {
        // Saves every pending change in the shared context, not only this entity.
        await DbContext.SaveChangesAsync();
        return ObjectMapper.Map<TEntity, TDto>(entity);
    }

    /// <summary>
    /// The query runs in the database first; the mapping works on the loaded list.
    /// </summary>
    protected async Task<ListResultDto<TDto>> ListAsync(IQueryable<TEntity> query) =>
        new(ObjectMapper.Map<List<TEntity>, List<TDto>>(await query.ToListAsync()));
}
