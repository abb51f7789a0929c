using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore
{
    /// <summary>
    /// The module's persistence. Its repositories are registered by convention; the host registers
    /// RollerDbContext with its own provider and the connection string named
    /// RollerDbProperties.ConnectionStringName.
    /// </summary>
    [DependsOn(typeof(RollerDomainModule))]
    public class RollerEntityFrameworkCoreModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddMemoryCache();
        }
    }
}
