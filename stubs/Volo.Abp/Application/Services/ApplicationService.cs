// Stand-in for ABP.
using System.Security.Claims;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Application.Services;

public abstract class ApplicationService : ITransientDependency
{
    public IServiceProvider ServiceProvider { get; set; }
    /// <summary>
    /// A tuple read from Thread.CurrentPrincipal, where ABP exposes an ICurrentUser.
    /// </summary>
    protected (Guid? Id, string Name) CurrentUser => Thread.CurrentPrincipal is ClaimsPrincipal user
        && Guid.TryParse(user.FindFirstValue(ClaimTypes.NameIdentifier), out var id) ? (id, user.Identity.Name) : (null, null);
    protected Type LocalizationResource { get; set; }
    protected Type ObjectMapperContext { get; set; }
}
