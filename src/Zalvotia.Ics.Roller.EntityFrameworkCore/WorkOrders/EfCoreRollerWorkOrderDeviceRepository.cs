/*
 * Repository for RollerWorkOrderDevice rows, which tie a device number to a work order. Lookups by
 * device number go through the cache, and RemoveCacheAsync drops an entry so the next lookup reads
 * the database again.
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
    public class EfCoreRollerWorkOrderDeviceRepository : EfCoreRepository<RollerDbContext, RollerWorkOrderDevice, Guid>, IRollerWorkOrderDeviceRepository
    {
        private readonly IMemoryCache _cache;

        public EfCoreRollerWorkOrderDeviceRepository(RollerDbContext dbContext, IMemoryCache cache) : base(dbContext)
        {
            _cache = cache;
        }

        public Task<RollerWorkOrderDevice> GetCacheAsync(string deviceNo)
        {
            // The first untracked row for the device number is cached with no expiration; a device
            // with no row gives null and is not cached.
            return _cache.GetOrReadAsync(RollerCacheKeys.WorkOrderDevice(deviceNo),
                () => DbSet.AsNoTracking().FirstOrDefaultAsync(x => x.DeviceNo == deviceNo));
        }

        public Task RemoveCacheAsync(string deviceNo)
        {
            _cache.Remove(RollerCacheKeys.WorkOrderDevice(deviceNo));
            return Task.CompletedTask;
        }

        public async Task<Guid?> GetWorkOrderIdAsync(string deviceNo)
        {
            // Gives null when the device is on no work order.
            return (await GetCacheAsync(deviceNo))?.WorkOrderId;
        }

        public Task<List<RollerWorkOrderDevice>> GetListAsync(Guid workOrderId)
        {
            // Uncached and tracked, ordered by Index.
            return DbSet.Where(x => x.WorkOrderId == workOrderId).OrderBy(x => x.Index).ToListAsync();
        }
    }
}
