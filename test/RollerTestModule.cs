using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Roller
{
    /// <summary>
    /// The tests' host module: it loads the Roller module as a host application does.
    /// </summary>
    [DependsOn(typeof(RollerDomainModule))]
    public class RollerTestModule : AbpModule
    {
    }
}
