// Stand-in for ABP.
namespace Volo.Abp.Application.Dtos;

/// <summary>
/// ABP validates the SkipCount and MaxResultCount ranges; this record does not.
/// </summary>
public record PagedAndSortedResultRequestDto(int SkipCount = 0, int MaxResultCount = 10, string Sorting = null);
public record PagedResultDto<T>(long TotalCount, IReadOnlyList<T> Items);
