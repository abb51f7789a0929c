// Stand-in for Volo.Abp.MultiTenancy's IMultiTenant.
using System;

namespace Volo.Abp.MultiTenancy
{
    public interface IMultiTenant
    {
        Guid? TenantId { get; }
    }
}
