using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Roller
{
    /// <summary>
    /// Registers the localization through which RollerResource's texts resolve.
    /// </summary>
    public class RollerDomainSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddLocalization();
        }
    }
}
