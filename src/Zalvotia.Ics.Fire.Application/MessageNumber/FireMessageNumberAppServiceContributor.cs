/*
 * Reports how many fire alert records are still open, for a message-number display. GetInfoAsync
 * first checks the "Fire.FireAlertRecord" permission. It then filters the alert record repository
 * to records that are not closed and counts them asynchronously. The count is returned under the
 * key "Fire" with a localized menu name.
 */
using Zalvotia.Ics.Fire.Localization;
using Zalvotia.Ics.Fire.Records;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Localization;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.MessageNumber.Toolbars;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Fire.MessageNumber;

public class FireMessageNumberAppServiceContributor : IMessageNumberAppServiceContributor, ITransientDependency
{
    private readonly IAuthorizationService AuthorizationService;

    private readonly IStringLocalizer<FireResource> L;
    private readonly IFireAlertRecordRepository _repository;
    public FireMessageNumberAppServiceContributor(IAuthorizationService authorizationService, IStringLocalizer<FireResource> l,
        IFireAlertRecordRepository repository)
    {
        AuthorizationService = authorizationService;
        L = l;
        _repository = repository;
    }
    public virtual async Task<MessageNumberInfo> GetInfoAsync()
    {
        // Callers without the permission get null rather than a zero-count entry, and the
        // repository is never queried.
        if (!await AuthorizationService.IsGrantedAsync("Fire.FireAlertRecord"))
        {
            return null;
        }
        var query = await _repository.GetQueryableAsync();
        query = query.Where(x => !x.IsClosed);
        var count = await _repository.AsyncExecuter.CountAsync(query);
        return new MessageNumberInfo
        {
            Key = "Fire",
            Name = L["Menu:Fire"],
            Count = count
        };
    }

}
