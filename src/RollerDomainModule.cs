/*
 * Declares the ABP domain module, which depends on ABP's DDD domain module and this module's
 * shared module.
 */
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Roller
{
    [DependsOn(
        typeof(AbpDddDomainModule),
        typeof(RollerDomainSharedModule)
        )]
    public class RollerDomainModule : AbpModule
    {
    }
}
