/*
 * Repository for the roads of a work order, whose list is held in the memory cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Roller.Cache;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore.WorkOrders
{
    public class EfCoreRollerWorkOrderRoadRepository : EfCoreRepository<RollerDbContext, RollerWorkOrderRoad, Guid>, IRollerWorkOrderRoadRepository
    {
        private readonly IMemoryCache _cache;

        public EfCoreRollerWorkOrderRoadRepository(RollerDbContext dbContext, IMemoryCache cache) : base(dbContext)
        {
            _cache = cache;
        }

        public Task<List<RollerWorkOrderRoad>> GetListByCacheAsync(Guid workOrderId)
        {
            // The list, ordered by Index, is cached with no expiration. An empty list is not
            // cached, so a work order with no roads yet is read again on each call until it has
            // some.
            return _cache.GetOrReadAsync(RollerCacheKeys.WorkOrderRoads(workOrderId),
                () => DbSet.AsNoTracking().Where(x => x.WorkOrderId == workOrderId).OrderBy(x => x.Index).ToListAsync());
        }
    }
}
