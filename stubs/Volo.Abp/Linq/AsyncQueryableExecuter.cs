// Stand-in for ABP.
using Microsoft.EntityFrameworkCore;

namespace Volo.Abp.Linq;

public class AsyncQueryableExecuter
{
    /// <summary>
    /// Works on EF Core queries only; ABP's executer falls back to synchronous execution.
    /// </summary>
    public Task<int> CountAsync<T>(IQueryable<T> queryable) => queryable.CountAsync();
    public Task<List<T>> ToListAsync<T>(IQueryable<T> queryable) => queryable.ToListAsync();
}
