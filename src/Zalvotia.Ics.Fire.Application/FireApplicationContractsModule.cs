/*
 * Declares the application-contracts ABP module, with no configuration of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Fire;

public class FireApplicationContractsModule : AbpModule;
