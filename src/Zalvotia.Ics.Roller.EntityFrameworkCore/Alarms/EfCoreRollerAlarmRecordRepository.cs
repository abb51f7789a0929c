/*
 * Repository for RollerAlarmRecord rows that keeps, in the memory cache, the last record set for
 * each device number and alarm type, each only for a limited time.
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
    public class EfCoreRollerAlarmRecordRepository : EfCoreRepository<RollerDbContext, RollerAlarmRecord, Guid>, IRollerAlarmRecordRepository
    {
        private readonly IMemoryCache _cache;

        public EfCoreRollerAlarmRecordRepository(RollerDbContext dbContext, IMemoryCache cache) : base(dbContext)
        {
            _cache = cache;
        }

        /// <summary>
        /// Keeps the alarm for interval seconds, as RollerAlarmSetting.Interval gives it.
        /// </summary>
        public Task SetCacheAsync(RollerAlarmRecord entity, int interval)
        {
            // The entry expires interval seconds after it is set. The memory cache rejects a
            // relative expiration of zero or less, so interval must be positive.
            _cache.Set(RollerCacheKeys.RollerAlarmRecord(entity.DeviceNo, entity.AlarmType), entity, TimeSpan.FromSeconds(interval));
            return Task.CompletedTask;
        }

        public Task<RollerAlarmRecord> GetCacheAsync(string deviceNo, RollerWorkOrderAlarmType alarmType)
        {
            // Gives null once the entry has expired or when none was set.
            return Task.FromResult(_cache.Get<RollerAlarmRecord>(RollerCacheKeys.RollerAlarmRecord(deviceNo, alarmType)));
        }
    }
}
