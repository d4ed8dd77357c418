// Stand-in for ABP.
namespace Volo.Abp.Modularity;

public record ServiceConfigurationContext(IServiceCollection Services);
