/*
 * Makes the application layer an ABP module on top of the domain and contracts modules, and
 * registers AutoMapper as its object mapper.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Fire;

[DependsOn(
    typeof(FireDomainModule),
    typeof(FireApplicationContractsModule),
    typeof(AbpDddApplicationModule),
    typeof(AbpAutoMapperModule)
)]
public class FireApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAutoMapperObjectMapper<FireApplicationModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate set, any destination member that is neither mapped nor ignored fails
            // configuration.
            options.AddMaps<FireApplicationModule>(validate: true);
        });
    }
}
