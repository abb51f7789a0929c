/*
 * Repository for RollerRecord rows that also keeps, for each device number, the record last handed
 * to SetCacheAsync in the memory cache.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Roller.Cache;
using Zalvotia.Ics.Roller.Records;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore.Records
{
    public class EfCoreRollerRecordRepository : EfCoreRepository<RollerDbContext, RollerRecord, Guid>, IRollerRecordRepository
    {
        private readonly IMemoryCache _cache;

        public EfCoreRollerRecordRepository(RollerDbContext dbContext, IMemoryCache cache) : base(dbContext)
        {
            _cache = cache;
        }

        public Task<RollerRecord> GetCacheAsync(string deviceNo)
        {
            // Reads the cache only; gives null when no record has been set for the device.
            return Task.FromResult(_cache.Get<RollerRecord>(RollerCacheKeys.Record(deviceNo)));
        }

        public Task SetCacheAsync(string deviceNo, RollerRecord entity)
        {
            // Stored with no expiration, so the entry lasts until the next call for the same
            // device replaces it.
            _cache.Set(RollerCacheKeys.Record(deviceNo), entity);
            return Task.CompletedTask;
        }
    }
}
