/*
 * Extends ABP's generic repository with GetCacheAsync, which fetches one setting by work order id
 * and record type.
 */
using Zalvotia.Ics.Roller.WorkOrders;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.Alarms
{
    public interface IAlarmSettingRepository : IRepository<AlarmSetting, Guid>
    {
        Task<AlarmSetting> GetCacheAsync(Guid workOrderId, RollerWorkOrderRecordType recordType);
    }
}
