/*
 * Alert-record service contract: the inherited paged reads, plus closing a record, listing a
 * client's currently alerting node numbers and counting a device's records per type.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Fire.Records.Dtos;

namespace Zalvotia.Ics.Fire.Records;

public interface IFireAlertRecordAppService : IReadOnlyAppService<FireAlertRecordDto, Guid, PagedAndSortedResultRequestDto>
{
    Task<FireAlertRecordDto> CloseAsync(CloseFireAlertRecordDto input);
    Task<List<string>> GetCurrentAlertNodeListAsync(Guid clientId);
    Task<List<FireAlertRecordTypeCountDto>> GetTypeCountListAsync(string deviceNo);
}
