/*
 * Repository for AlarmRecord rows that also keeps, in the memory cache, the last record set for
 * each device number and alarm type.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Roller.Alarms;
using Zalvotia.Ics.Roller.Cache;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore.Alarms
{
    public class EfCoreAlarmRecordRepository : EfCoreRepository<RollerDbContext, AlarmRecord, Guid>, IAlarmRecordRepository
    {
        private readonly IMemoryCache _cache;

        public EfCoreAlarmRecordRepository(RollerDbContext dbContext, IMemoryCache cache) : base(dbContext)
        {
            _cache = cache;
        }

        public Task SetCacheAsync(AlarmRecord entity)
        {
            // Stored with no expiration, so a later call for the same device and alarm type
            // overwrites it.
            _cache.Set(RollerCacheKeys.AlarmRecord(entity.DeviceNo, entity.AlarmType), entity);
            return Task.CompletedTask;
        }

        public Task<AlarmRecord> GetCacheAsync(string deviceNo, RollerWorkOrderAlarmType alarmType)
        {
            // Reads only the cache and never the database; gives null when nothing was set.
            return Task.FromResult(_cache.Get<AlarmRecord>(RollerCacheKeys.AlarmRecord(deviceNo, alarmType)));
        }
    }
}
