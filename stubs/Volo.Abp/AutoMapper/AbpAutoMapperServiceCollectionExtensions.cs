// Stand-in for ABP.
using AutoMapper;
using Microsoft.Extensions.Options;

namespace Volo.Abp.AutoMapper;

public static class AbpAutoMapperServiceCollectionExtensions
{
    /// <summary>
    /// TContext is ignored here; ABP registers an IObjectMapper for that context.
    /// </summary>
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) => services.AddSingleton(provider =>
    {
        var options = provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
        var configuration = new MapperConfiguration(x => x.AddMaps(options.Assemblies));
        if (options.Validate) configuration.AssertConfigurationIsValid();
        return configuration.CreateMapper();
    });
}
