// Stand-in for ABP's service configuration context.
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.Modularity;

public record ServiceConfigurationContext(IServiceCollection Services);
