// Stand-in for ABP.
using Volo.Abp.Application.Dtos;

namespace Volo.Abp.Application.Services;

public interface IReadOnlyAppService<TEntityDto, TKey, TGetListInput>
{
    Task<TEntityDto> GetAsync(TKey id);
    Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);
}
