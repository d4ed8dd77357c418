// Stand-in for ABP's transient service marker.
namespace Volo.Abp.DependencyInjection;

public interface ITransientDependency;
