using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Roller.Example
{
    /// <summary>
    /// The host's module: it loads the Roller module.
    /// </summary>
    [DependsOn(typeof(RollerDomainModule))]
    public class RollerExampleModule : AbpModule
    {
    }
}
