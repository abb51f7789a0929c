/*
 * Declares the RollerRecord repository with a matching cache write and cache read, both keyed by
 * device number, besides standard ABP operations.
 */
using Zalvotia.Ics.Roller.Cache;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.Records
{
    public interface IRollerRecordRepository : IRepository<RollerRecord, Guid>
    {
        Task<RollerRecord> GetCacheAsync(string deviceNo);
        Task SetCacheAsync(string deviceNo, RollerRecord entity);
    }
}
