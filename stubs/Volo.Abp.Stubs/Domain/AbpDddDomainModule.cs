// Stand-in for Volo.Abp.Ddd.Domain's module. Loading it registers this assembly's services by
// convention, among them the setting definition manager.
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain
{
    public class AbpDddDomainModule : AbpModule
    {
    }
}
