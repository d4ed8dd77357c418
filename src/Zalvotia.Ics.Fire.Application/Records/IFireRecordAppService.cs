/*
 * Plain-record service contract with nothing beyond the inherited get-by-id and paged list reads.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Fire.Records.Dtos;

namespace Zalvotia.Ics.Fire.Records;

public interface IFireRecordAppService : IReadOnlyAppService<FireRecordDto, Guid, PagedAndSortedResultRequestDto>;
