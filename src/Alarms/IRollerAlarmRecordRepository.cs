/*
 * Declares the repository for RollerAlarmRecord entities keyed by Guid, adding a cache write that
 * takes an interval and a cache read by device number and alarm type.
 */
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.Records;
using Zalvotia.Ics.Roller.WorkOrders;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.Alarms
{
    public interface IRollerAlarmRecordRepository : IRepository<RollerAlarmRecord, Guid>
	{
        Task SetCacheAsync(RollerAlarmRecord entity, int interval);
        Task<RollerAlarmRecord> GetCacheAsync(string deviceNo, RollerWorkOrderAlarmType alarmType);

    }
}
