/*
 * Extends ABP's generic repository with SetCacheAsync for a record and GetCacheAsync by device
 * number and alarm type.
 */
using Zalvotia.Ics.Roller.WorkOrders;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.Alarms
{
    public interface IAlarmRecordRepository : IRepository<AlarmRecord, Guid>
    {
        Task SetCacheAsync(AlarmRecord entity);

        Task<AlarmRecord> GetCacheAsync(string deviceNo, RollerWorkOrderAlarmType alarmType);
    }
}
