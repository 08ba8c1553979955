/*
 * Declares the contracts module; its DependsOn attributes make ABP load the shared domain,
 * application-contracts, authorization and features modules first, and the class adds no setup of
 * its own.
 */
using Zalvotia.Ics.Gas.Features;
using Zalvotia.Ics.Gas.Permissions;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.Modularity;
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.Gas
{
    [DependsOn(
        typeof(GasDomainSharedModule),
        typeof(AbpDddApplicationContractsModule),
        typeof(AbpAuthorizationModule)
    )]
    [DependsOn(typeof(AbpFeaturesModule))]
    public class GasApplicationContractsModule : AbpModule
    {

    }
}
