/*
 * Repository for RollerRoad rows. By Id, the road is read through the cache; the entry by device
 * number is filled only by SetCacheAsync.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Roller.Bases;
using Zalvotia.Ics.Roller.Cache;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore.Bases
{
    public class EfCoreRollerRoadRepository : EfCoreRepository<RollerDbContext, RollerRoad, Guid>, IRollerRoadRepository
    {
        private readonly IMemoryCache _cache;

        public EfCoreRollerRoadRepository(RollerDbContext dbContext, IMemoryCache cache) : base(dbContext)
        {
            _cache = cache;
        }

        public Task<RollerRoad> GetCacheAsync(Guid id)
        {
            // On a miss, the untracked road is cached with no expiration; an unknown Id gives null
            // and is read again next time.
            return _cache.GetOrReadAsync(RollerCacheKeys.Road(id), () => DbSet.AsNoTracking().FirstOrDefaultAsync(x => x.Id == id));
        }

        /// <summary>
        /// The road kept under the device number by SetCacheAsync; null when none was set.
        /// </summary>
        public Task<RollerRoad> GetCacheAsync(string deviceNo)
        {
            return Task.FromResult(_cache.Get<RollerRoad>(RollerCacheKeys.RoadByDeviceNo(deviceNo)));
        }

        public Task SetCacheAsync(string deviceNo, RollerRoad entity)
        {
            // Replaces any road kept for the device number, never expires and does not touch the
            // database.
            _cache.Set(RollerCacheKeys.RoadByDeviceNo(deviceNo), entity);
            return Task.CompletedTask;
        }
    }
}
