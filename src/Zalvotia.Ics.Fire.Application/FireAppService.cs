using Zalvotia.Ics.Fire.Localization;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Fire;

/* Inherit your application services from this class.
 */
public abstract class FireAppService : ApplicationService
{
    protected FireAppService()
    {
        LocalizationResource = typeof(FireResource);
        // Selects the mapper registered in FireApplicationModule, so ObjectMapper uses this
        // module's profiles.
        ObjectMapperContext = typeof(FireApplicationModule);
    }
}
