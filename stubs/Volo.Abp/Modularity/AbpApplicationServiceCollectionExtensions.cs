// Stand-in for ABP.
using System.Reflection;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;

namespace Microsoft.Extensions.DependencyInjection;

public static class AbpApplicationServiceCollectionExtensions
{
    public static IServiceCollection AddApplication<TStartupModule>(this IServiceCollection services) where TStartupModule : AbpModule
    {
        var modules = new List<Type> { typeof(TStartupModule) };
        for (var i = 0; i < modules.Count; i++)
            modules.AddRange(modules[i].GetCustomAttributes<DependsOnAttribute>().SelectMany(x => x.DependedTypes).Except(modules));
        foreach (var type in modules.Select(x => x.Assembly).Distinct().SelectMany(x => x.GetTypes())
            .Where(x => !x.IsAbstract && typeof(ITransientDependency).IsAssignableFrom(x)))
        {
            services.AddTransient(type, provider =>
            {
                var instance = ActivatorUtilities.CreateInstance(provider, type);
                (instance as ApplicationService)?.ServiceProvider = provider;
                return instance;
            });
            // Exposes every interface; by default ABP exposes only interfaces whose name, without
            // the leading I, ends the class name.
            foreach (var contract in type.GetInterfaces()) services.AddTransient(contract, provider => provider.GetRequiredService(type));
        }
        foreach (var module in modules.AsEnumerable().Reverse().Select(x => (AbpModule)Activator.CreateInstance(x)))
            module.ConfigureServices(module.Context = new(services));
        return services;
    }
}
