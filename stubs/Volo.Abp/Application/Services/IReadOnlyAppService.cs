// Stand-in for ABP's read-only application service interface.
using Volo.Abp.Application.Dtos;

namespace Volo.Abp.Application.Services;

public interface IReadOnlyAppService<TEntityDto, in TKey, in TGetListInput>
{
    Task<TEntityDto> GetAsync(TKey id);
    Task<PagedResultDto<TEntityDto>> GetListAsync(TGetListInput input);
}
