/*
 * Declares a store of RollerWorkOrderRecord rows addressed by work order that does not extend ABP
 * IRepository, so only these members exist. It covers batch insert, listing within an optional
 * time range, start time, end time, worked seconds and a cached lookup by device number.
 */
using Zalvotia.Ics.Roller.WorkOrders;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.Records
{
    public interface IRollerWorkOrderRecordRepository
    {
        Task<int> InsertManyAsync(Guid workOrderId, IEnumerable<RollerWorkOrderRecord> entities);
        Task<List<RollerWorkOrderRecord>> GetListAsync(Guid workOrderId, DateTime? startTime, DateTime? endTime, bool filter = false);
        Task<DateTime> GetStartTimeAsync(Guid workOrderId);
        Task<DateTime> GetEndTimeAsync(Guid workOrderId);
        Task<long> GetWorkSecondAsync(Guid workOrderId);
        Task<RollerWorkOrderRecord> GetCacheAsync(string deviceNo);
    }
}
