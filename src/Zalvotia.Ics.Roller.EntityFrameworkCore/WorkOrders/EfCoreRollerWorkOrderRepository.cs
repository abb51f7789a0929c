/*
 * Repository for RollerWorkOrder rows, with a cached lookup by Id.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Roller.Cache;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore.WorkOrders
{
    public class EfCoreRollerWorkOrderRepository : EfCoreRepository<RollerDbContext, RollerWorkOrder, Guid>, IRollerWorkOrderRepository
    {
        private readonly IMemoryCache _cache;

        public EfCoreRollerWorkOrderRepository(RollerDbContext dbContext, IMemoryCache cache) : base(dbContext)
        {
            _cache = cache;
        }

        public Task<RollerWorkOrder> GetCacheAsync(Guid id)
        {
            // On a miss, the untracked work order is cached with no expiration and never refreshed
            // here. Changes saved later are not seen through this method until the entry is
            // removed.
            return _cache.GetOrReadAsync(RollerCacheKeys.WorkOrder(id), () => DbSet.AsNoTracking().FirstOrDefaultAsync(x => x.Id == id));
        }
    }
}
