/*
 * Repository for RollerAlarmSetting rows, with a cached lookup keyed by work order, layer and
 * record type.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Roller.Alarms;
using Zalvotia.Ics.Roller.Cache;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore.Alarms
{
    public class EfCoreRollerAlarmSettingRepository : EfCoreRepository<RollerDbContext, RollerAlarmSetting, Guid>, IRollerAlarmSettingRepository
    {
        private readonly IMemoryCache _cache;

        public EfCoreRollerAlarmSettingRepository(RollerDbContext dbContext, IMemoryCache cache) : base(dbContext)
        {
            _cache = cache;
        }

        public Task<RollerAlarmSetting> GetCacheAsync(Guid workOrderId, RollerLayerIndex layerIndex, RollerWorkOrderRecordType recordType)
        {
            // All three parts must match. On a miss, the first untracked match is cached with no
            // expiration, while a missing setting gives null and is not cached. Later edits to a
            // cached row are not seen here until the entry is removed.
            return _cache.GetOrReadAsync(RollerCacheKeys.RollerAlarmSetting(workOrderId, layerIndex, recordType),
                () => DbSet.AsNoTracking().FirstOrDefaultAsync(x => x.WorkOrderId == workOrderId && x.LayerIndex == layerIndex && x.RecordType == recordType));
        }
    }
}
