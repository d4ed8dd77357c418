// Stand-in for ABP's AutoMapper options.
using System.Reflection;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperOptions
{
    internal List<Assembly> Assemblies { get; } = [];
    internal bool Validate { get; private set; }
    public void AddMaps<TModule>(bool validate = false)
    {
        Assemblies.Add(typeof(TModule).Assembly);
        Validate |= validate;
    }
}
