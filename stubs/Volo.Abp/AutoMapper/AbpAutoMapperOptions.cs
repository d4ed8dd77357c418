// Stand-in for ABP.
using System.Reflection;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperOptions
{
    internal List<Assembly> Assemblies { get; } = [];
    internal bool Validate { get; private set; }
    public void AddMaps<TModule>(bool validate = false)
    {
        Assemblies.Add(typeof(TModule).Assembly);
        // This validates all maps, not just this module's profiles as ABP does.
        Validate |= validate;
    }
}
