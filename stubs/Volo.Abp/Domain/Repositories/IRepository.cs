// Stand-in for ABP.
using Volo.Abp.Linq;

namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey>
{
    AsyncQueryableExecuter AsyncExecuter => new();
    Task<IQueryable<TEntity>> GetQueryableAsync();
    Task<List<TEntity>> GetListAsync();
    Task<TEntity> GetAsync(TKey id);
    Task<TEntity> UpdateAsync(TEntity entity);
}
