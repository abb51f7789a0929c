/*
 * Saves batches of work-order records and queries them per work order by joining each record's
 * road to that work order. InsertManyAsync also caches the newest record for each device number,
 * which GetCacheAsync then returns without a database read. The time queries give a work order's
 * first and last record times and the seconds between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Roller.Cache;
using Zalvotia.Ics.Roller.Records;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore.Records
{
    /// <summary>
    /// A record belongs to the work order of its road: RoadId is the Id of a RollerWorkOrderRoad.
    /// </summary>
    public class EfCoreRollerWorkOrderRecordRepository : EfCoreRepository<RollerDbContext, RollerWorkOrderRecord, Guid>, IRollerWorkOrderRecordRepository
    {
        private readonly IMemoryCache _cache;

        public EfCoreRollerWorkOrderRecordRepository(RollerDbContext dbContext, IMemoryCache cache) : base(dbContext)
        {
            _cache = cache;
        }

        /// <summary>
        /// Stores the records and keeps the newest of them by RecordTime for each device number.
        /// </summary>
        public async Task<int> InsertManyAsync(Guid workOrderId, IEnumerable<RollerWorkOrderRecord> entities)
        {
            // The batch is materialized once so the same objects are both saved and grouped, and a
            // lazy sequence is not enumerated twice.
            var records = entities.ToList();
            await DbSet.AddRangeAsync(records);
            var count = await DbContext.SaveChangesAsync();

            // Caching runs only after SaveChangesAsync has returned. Each device's entry is
            // replaced by this batch's newest record, even when an earlier batch held a later one.
            foreach (var deviceRecords in records.GroupBy(x => x.DeviceNo))
            {
                _cache.Set(RollerCacheKeys.WorkOrderRecord(deviceRecords.Key), deviceRecords.MaxBy(x => x.RecordTime));
            }

            return count;
        }

        /// <summary>
        /// Both time bounds are inclusive. When filter is true, only records with IsWorking set are
        /// kept.
        /// </summary>
        public Task<List<RollerWorkOrderRecord>> GetListAsync(Guid workOrderId, DateTime? startTime, DateTime? endTime, bool filter = false)
        {
            var query = GetWorkOrderRecords(workOrderId);
            if (startTime.HasValue)
            {
                query = query.Where(x => x.RecordTime >= startTime.Value);
            }

            if (endTime.HasValue)
            {
                query = query.Where(x => x.RecordTime <= endTime.Value);
            }

            if (filter)
            {
                query = query.Where(x => x.IsWorking);
            }

            return query.OrderBy(x => x.RecordTime).ToListAsync();
        }

        public Task<DateTime> GetStartTimeAsync(Guid workOrderId)
        {
            // With no records for the work order, FirstOrDefaultAsync gives default(DateTime),
            // which is DateTime.MinValue.
            return GetWorkOrderRecords(workOrderId).OrderBy(x => x.RecordTime).Select(x => x.RecordTime).FirstOrDefaultAsync();
        }

        public Task<DateTime> GetEndTimeAsync(Guid workOrderId)
        {
            return GetWorkOrderRecords(workOrderId).OrderByDescending(x => x.RecordTime).Select(x => x.RecordTime).FirstOrDefaultAsync();
        }

        public async Task<long> GetWorkSecondAsync(Guid workOrderId)
        {
            // Whole seconds from the first record to the last, with fractions truncated. For
            // example, 08:00:00 to 08:30:15.9 gives 1815, and no records give 0.
            return (long)(await GetEndTimeAsync(workOrderId) - await GetStartTimeAsync(workOrderId)).TotalSeconds;
        }

        public Task<RollerWorkOrderRecord> GetCacheAsync(string deviceNo)
        {
            return Task.FromResult(_cache.Get<RollerWorkOrderRecord>(RollerCacheKeys.WorkOrderRecord(deviceNo)));
        }

        private IQueryable<RollerWorkOrderRecord> GetWorkOrderRecords(Guid workOrderId)
        {
            // Joins RoadId to RollerWorkOrderRoad.Id, so only records whose road belongs to the
            // work order are kept.
            return from record in DbSet
                   join road in DbContext.RollerWorkOrderRoads on record.RoadId equals road.Id
                   where road.WorkOrderId == workOrderId
                   select record;
        }
    }
}
