// Stand-in for ABP.
using System.Security.Claims;
using Microsoft.AspNetCore.Authorization.Infrastructure;

namespace Microsoft.AspNetCore.Authorization;

public static class AbpAuthorizationServiceExtensions
{
    /// <summary>
    /// This checks for a Permission claim rather than ABP's permission store.
    /// </summary>
    public static async Task<bool> IsGrantedAsync(this IAuthorizationService authorizationService, string name) =>
        (await authorizationService.AuthorizeAsync(Thread.CurrentPrincipal as ClaimsPrincipal ?? new(), null, new ClaimsAuthorizationRequirement("Permission", [name]))).Succeeded;
}
