// Stand-in for ABP's repository interface.
using Volo.Abp.Domain.Entities;
using Volo.Abp.Linq;

namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey> where TEntity : Entity<TKey>
{
    AsyncQueryableExecuter AsyncExecuter => new();
    Task<IQueryable<TEntity>> GetQueryableAsync();
    Task<List<TEntity>> GetListAsync();
    Task<TEntity> GetAsync(TKey id);
    Task<TEntity> UpdateAsync(TEntity entity);
}
