/*
 * Serves paged, read-only access to fire records, with single and list reads both guarded by
 * "Fire.FireRecord". The filtered query keeps only records whose DeviceNo equals a known client's
 * Code and whose type is alert, switch or analogue. After mapping, list DTOs are enriched with
 * client and node names. Every client and node is loaded in full on each call.
 */
using Zalvotia.Ics.Fire.Clients;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Fire.Records.Dtos;
using Zalvotia.Ics.Fire.Records;
using Volo.Abp;

namespace Zalvotia.Ics.Fire.Records
{
    public class FireRecordAppService : ReadOnlyAppService<FireRecord, FireRecordDto, Guid, PagedAndSortedResultRequestDto>, IFireRecordAppService
    {

        protected async override Task<IQueryable<FireRecord>> CreateFilteredQueryAsync(PagedAndSortedResultRequestDto input)
        {
            // If there are no clients, this is an empty array, so the Where below matches no
            // record.
            var deviceNos = (await _clientRepository.GetListAsync())?.Select(item => item.Code)?.ToArray() ?? new string[0];
            //位置报警，开关量报警，模拟量报警
            byte[] types = new byte[] { (byte)RecordTypes.Alert, (byte)RecordTypes.Switch, (byte)RecordTypes.Analogue };
            var query = await base.CreateFilteredQueryAsync(input);
            // The conditions are appended to the base query, so paging and sorting act only on
            // matching records.
            return query.Where(x => deviceNos.Contains(x.DeviceNo) && types.Contains(x.RecordType));
        }
        private readonly ILogger<FireRecordAppService> _logger;
        private readonly IFireClientRepository _clientRepository;
        private readonly IFireClientNodeRepository _clientNodeRepository;
        public FireRecordAppService(ILogger<FireRecordAppService> logger,
            IFireRecordRepository repository,
            IFireClientRepository clientRepository,
            IFireClientNodeRepository clientNodeRepository) : base(repository)
        {
            _logger = logger;
            _clientRepository = clientRepository;
            _clientNodeRepository = clientNodeRepository;
        }
        /// <summary>
        /// Example: DeviceNo "A1" with Value 3 takes ClientName from the client coded "A1", and
        /// NodeName from that client's node coded "3". Without a matching client, neither name is
        /// set.
        /// </summary>
        protected async override Task<List<FireRecordDto>> MapToGetListOutputDtosAsync(List<FireRecord> entities)
        {
            var lstClient = await _clientRepository.GetListAsync();
            var lstNode = await _clientNodeRepository.GetListAsync();
            var dtos = await base.MapToGetListOutputDtosAsync(entities);
            foreach (var dto in dtos)
            {
                var client = lstClient.FirstOrDefault(x => x.Code == dto.DeviceNo);
                if (client != null)
                {
                    dto.ClientName = client.Name;
                    // A node is looked up only under a matched client, by comparing its Code to
                    // Value as text.
                    var node = lstNode.FirstOrDefault(x => x.ClientId == client.Id && x.Code == dto.Value.ToString());
                    if (node != null)
                    {
                        dto.NodeName = node.Name;
                    }
                }
            }
            return dtos;
        }
        protected override string GetPolicyName { get; set; } = "Fire.FireRecord";
        protected override string GetListPolicyName { get; set; } = "Fire.FireRecord";
    }
}
