/*
 * Serves fire alert records read-only with paging and sorting, and adds client and node names to
 * list results. Each record's device number is matched to a client code, and its node number to a
 * node code within that client. The service can also close or reopen an alert, list the nodes of a
 * client that alerted in the last ten minutes, and count a device's alerts by record type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Fire.Clients;
using Zalvotia.Ics.Fire.Enums;
using Zalvotia.Ics.Fire.Records;
using Zalvotia.Ics.Fire.Records.Dtos;
using Microsoft.AspNetCore.Authorization;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Fire.Records;

public class FireAlertRecordAppService : ReadOnlyAppService<
    FireAlertRecord,
    FireAlertRecordDto,
    Guid,
    Volo.Abp.Application.Dtos.PagedAndSortedResultRequestDto>,
    IFireAlertRecordAppService
{
    private readonly IFireAlertRecordRepository _repository;
    private readonly IFireClientRepository _clientRepository;
    private readonly IFireClientNodeRepository _clientNodeRepository;

    /// <summary>
    /// Single and list reads use one permission, and CloseAsync checks the same one.
    /// </summary>
    protected override string GetPolicyName { get; set; } = "Fire.FireAlertRecord";
    protected override string GetListPolicyName { get; set; } = "Fire.FireAlertRecord";

    public FireAlertRecordAppService(IFireAlertRecordRepository repository,
        IFireClientRepository clientRepository,
        IFireClientNodeRepository clientNodeRepository) : base(repository)
    {
        _repository = repository;
        _clientRepository = clientRepository;
        _clientNodeRepository = clientNodeRepository;
    }

    /// <summary>
    /// Loads every client and node once per call, then resolves names by linear search per DTO. A
    /// record with no matching client gets neither name.
    /// </summary>
    protected override async Task<List<FireAlertRecordDto>> MapToGetListOutputDtosAsync(List<FireAlertRecord> entities)
    {
        // 获取所有数据，然后循环处理，返回
        var (clients, clientNodes) = (await _clientRepository.GetListAsync(), await _clientNodeRepository.GetListAsync());

        var dtos = await base.MapToGetListOutputDtosAsync(entities);
        foreach(var dto in dtos)
        {
            // 这是抓紧的措施，服务方给的Code是一样的
            var client = clients.FirstOrDefault(x => x.Code == dto.DeviceNo);
            if (client != null)
            {
                dto.ClientName = client.Name;
                var node = clientNodes.FirstOrDefault(x => x.ClientId == client.Id && x.Code == dto.NodeNo);
                if (node != null)
                {
                    dto.NodeName = node.Name;
                }
            }
        }

        return dtos;
    }

    [Authorize]
    public virtual async Task<FireAlertRecordDto> CloseAsync(CloseFireAlertRecordDto input)
    {
        await CheckPolicyAsync(GetPolicyName);
        var entity = await _repository.GetAsync(input.Id);

        entity.IsClosed = input.IsClosed;
        entity.CloseTime = DateTime.Now;
        // Closing requires the current user to have an Id. Reopening sets the closer to an empty
        // Guid and name. CloseTime is set to now either way.
        entity.CloserId = input.IsClosed ? this.CurrentUser.Id!.Value : Guid.Empty;
        entity.CloserName = input.IsClosed ? this.CurrentUser.Name : "";
        entity.ProblemReason = input.ProblemReason;
        entity.TreatmentMethod = input.TreatmentMethod;
        entity.ProcessingResults = input.ProcessingResults;
        
        await _repository.UpdateAsync(entity);

        return await MapToGetListOutputDtoAsync(entity);
    }

    [Authorize]
    public virtual async Task<List<string>> GetCurrentAlertNodeListAsync(Guid clientId)
    {
        // GetAsync throws for an unknown client id.
        var client = await _clientRepository.GetAsync(clientId);

        // Uses local server time, and grouping by NodeNo returns each node number once.
        return (await _repository.GetQueryableAsync())
            .Where(x => x.DeviceNo == client.Code && x.RecoredTime >= DateTime.Now.AddMinutes(-10))
            .GroupBy(x => x.NodeNo)
            .Select(x => x.Key)
            .ToList();
    }

    [Authorize]
    public virtual async Task<List<FireAlertRecordTypeCountDto>> GetTypeCountListAsync(string deviceNo)
    {
        var query = await _repository.GetQueryableAsync();

        query = query.Where(x => x.DeviceNo == deviceNo);

        // Grouping and counting run in the query provider, so types with no records are absent.
        return await _repository.AsyncExecuter.ToListAsync(query.GroupBy(x => x.RecordType)
            .Select(g => new FireAlertRecordTypeCountDto
            {
                Type = g.Key,
                Count = g.Count()
            }));
    }
}
