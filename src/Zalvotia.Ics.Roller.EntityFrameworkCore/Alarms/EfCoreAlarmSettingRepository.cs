/*
 * Repository for AlarmSetting rows, with a cached lookup of the setting for a work order and
 * record type.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Roller.Alarms;
using Zalvotia.Ics.Roller.Cache;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore.Alarms
{
    public class EfCoreAlarmSettingRepository : EfCoreRepository<RollerDbContext, AlarmSetting, Guid>, IAlarmSettingRepository
    {
        private readonly IMemoryCache _cache;

        public EfCoreAlarmSettingRepository(RollerDbContext dbContext, IMemoryCache cache) : base(dbContext)
        {
            _cache = cache;
        }

        public Task<AlarmSetting> GetCacheAsync(Guid workOrderId, RollerWorkOrderRecordType recordType)
        {
            // On a miss, the first untracked match is read and cached with no expiration. When
            // none matches, null is returned and not cached, so the database is asked again on the
            // next call.
            return _cache.GetOrReadAsync(RollerCacheKeys.AlarmSetting(workOrderId, recordType),
                () => DbSet.AsNoTracking().FirstOrDefaultAsync(x => x.WorkOrderId == workOrderId && x.RecordType == recordType));
        }
    }
}
