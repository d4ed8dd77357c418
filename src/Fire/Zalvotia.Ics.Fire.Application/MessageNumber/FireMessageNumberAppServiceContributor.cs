/*
 * Counts pending fire alert records for the devices registered as clients and reports that count
 * with a fire icon. Client codes from the client repository filter the alert query, together with
 * a fixed set of record types and the delete and handle flags.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Fire;
using Zalvotia.Ics.Fire.Application.Contracts.Clients;
using Zalvotia.Ics.Fire.Clients;
using Zalvotia.Ics.Fire.Dtos;
using Zalvotia.Ics.Fire.Enums;
using Zalvotia.Ics.Fire.Localization;
using Zalvotia.Ics.Fire.Permissions;
using Zalvotia.Ics.Fire.Records;
using Zalvotia.Ics.MessageNumber.ExceptionCategories;
using Zalvotia.Ics.MessageNumber.Toolbars;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Localization;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Blend.MessageNumber;

public class FireMessageNumberAppServiceContributor : IMessageNumberAppServiceContributor, ITransientDependency
{
    private readonly IAuthorizationService AuthorizationService;
    private readonly IStringLocalizer L;
    private readonly IFireAlertRecordRepository _repository;
    private readonly IFireClientRepository _clientRepository;
    public FireMessageNumberAppServiceContributor(
        IAuthorizationService authorizationService, IStringLocalizer l,
      IFireAlertRecordRepository repository, IFireClientRepository clientRepository)
    {
        AuthorizationService = authorizationService;
        L = l;
        _repository = repository;
        _clientRepository = clientRepository;
    }

    /// <summary>
    /// 获取消防设备的信息
    /// </summary>
    public async Task<MessageNumberInfo> GetInfoAsync()
    {
        var isAdmin = await AuthorizationService.IsGrantedAsync(FirePermissions.FireAlertRecord.Manage);
        // Each client's Code serves as the device number that alert records must match.
        var clients = await _clientRepository.GetListAsync();
        var deviceNos = clients.Select(item => item.Code).ToArray();
        // Only records of these six types count, even if other types are unhandled.
        var types = new FireRecordType[]
  {
            FireRecordType.ALM,
            FireRecordType.RPT,
            FireRecordType.DSC,
            FireRecordType.SCH,
            FireRecordType.FLT,
            FireRecordType.WRN,
            };
        var query = await _repository.GetQueryableAsync();
        // With client codes A and B, an unhandled ALM record from device C is not counted; with no
        // clients nothing matches and the count is zero.
        var list = query.Where(item => item.IsDelete == false && types.Contains(item.Type) && item.IsHandle == false && deviceNos.Contains(item.DeviceNo)).ToList();

        return new MessageNumberInfo()
        {
            DeviceType = MessageNumberDeviceType.Fire,
            UntreatedNumber = list.Count,
            Icon = "/images/fireAlarm.png",

        };

    }
}
