// Stand-in for ABP.
namespace Volo.Abp.Modularity;

public abstract class AbpModule
{
    internal ServiceConfigurationContext Context { get; set; }
    /// <summary>
    /// ABP also has pre, post and initialization hooks.
    /// </summary>
    public virtual void ConfigureServices(ServiceConfigurationContext context) { }
    protected void Configure<TOptions>(Action<TOptions> configure) where TOptions : class => Context.Services.Configure(configure);
}
