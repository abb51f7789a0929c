/*
 * Declares the RollerWorkOrder repository, which adds only a cached lookup by id to the standard
 * ABP repository operations.
 */
using Zalvotia.Ics.Roller.Cache;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.WorkOrders
{
    /// <summary>
    /// 工单表仓储接口
    /// </summary>
    public interface IRollerWorkOrderRepository : IRepository<RollerWorkOrder, Guid>
    {   
        Task<RollerWorkOrder> GetCacheAsync(Guid id);
    }
}
