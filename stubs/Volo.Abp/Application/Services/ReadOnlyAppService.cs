// Stand-in for ABP.
using System.Linq.Dynamic.Core;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Repositories;

namespace Volo.Abp.Application.Services;

public abstract class ReadOnlyAppService<TEntity, TEntityDto, TKey, TGetListInput>(IRepository<TEntity, TKey> repository)
    : ApplicationService, IReadOnlyAppService<TEntityDto, TKey, TGetListInput>
    where TGetListInput : PagedAndSortedResultRequestDto
{
    protected virtual string GetPolicyName { get; set; }
    protected virtual string GetListPolicyName { get; set; }
    private IMapper Mapper => ServiceProvider.GetRequiredService<IMapper>();

    public virtual async Task<TEntityDto> GetAsync(TKey id)
    {
        await CheckPolicyAsync(GetPolicyName);
        return await MapToGetListOutputDtoAsync(await repository.GetAsync(id));
    }

    public virtual async Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input)
    {
        await CheckPolicyAsync(GetListPolicyName);
        var query = await CreateFilteredQueryAsync(input);
        var totalCount = await repository.AsyncExecuter.CountAsync(query);
        if (!string.IsNullOrEmpty(input.Sorting)) query = query.OrderBy(input.Sorting);
        var entities = await repository.AsyncExecuter.ToListAsync(query.Skip(input.SkipCount).Take(input.MaxResultCount));
        return new(totalCount, await MapToGetListOutputDtosAsync(entities));
    }

    protected virtual Task<IQueryable<TEntity>> CreateFilteredQueryAsync(TGetListInput input) => repository.GetQueryableAsync();
    protected virtual Task<List<TEntityDto>> MapToGetListOutputDtosAsync(List<TEntity> entities) => Task.FromResult(Mapper.Map<List<TEntityDto>>(entities));
    protected virtual Task<TEntityDto> MapToGetListOutputDtoAsync(TEntity entity) => Task.FromResult(Mapper.Map<TEntityDto>(entity));

    /// <summary>
    /// Unlike ABP, which skips this check when the policy name is null or empty, the check here
    /// always runs.
    /// </summary>
    protected async Task CheckPolicyAsync(string policyName)
    {
        if (!await ServiceProvider.GetRequiredService<IAuthorizationService>().IsGrantedAsync(policyName)) throw new AbpAuthorizationException();
    }
}
