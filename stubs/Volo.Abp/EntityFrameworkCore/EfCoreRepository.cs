// Stand-in for ABP.
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

public abstract class EfCoreRepository<TDbContext, TEntity, TKey>(TDbContext dbContext) : IRepository<TEntity, TKey>, ITransientDependency
    where TDbContext : DbContext
    where TEntity : class
{
    public Task<IQueryable<TEntity>> GetQueryableAsync() => Task.FromResult<IQueryable<TEntity>>(dbContext.Set<TEntity>());
    public Task<List<TEntity>> GetListAsync() => dbContext.Set<TEntity>().ToListAsync();
    public async Task<TEntity> GetAsync(TKey id) => await dbContext.Set<TEntity>().FindAsync(id) ?? throw new EntityNotFoundException();
    public async Task<TEntity> UpdateAsync(TEntity entity)
    {
        dbContext.Update(entity);
        // Saves at once, whereas ABP saves only with autoSave or when the unit of work completes.
        await dbContext.SaveChangesAsync();
        return entity;
    }
}
