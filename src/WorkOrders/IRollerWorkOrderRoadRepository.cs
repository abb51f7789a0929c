/*
 * Declares the RollerWorkOrderRoad repository, which adds a cache-backed list of the road entries
 * for one work order.
 */
using Zalvotia.Ics.Roller.Cache;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.WorkOrders
{
    public interface IRollerWorkOrderRoadRepository : IRepository<RollerWorkOrderRoad, Guid>
    {
        Task<List<RollerWorkOrderRoad>> GetListByCacheAsync(Guid workOrderId);
    }
}
