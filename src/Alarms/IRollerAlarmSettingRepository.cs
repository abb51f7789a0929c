/*
 * Declares the repository for RollerAlarmSetting entities, adding a cached lookup of one setting
 * by work order, layer index and record type.
 */
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.Alarms
{
    public interface IRollerAlarmSettingRepository : IRepository<RollerAlarmSetting, Guid>
    {
        Task<RollerAlarmSetting> GetCacheAsync(Guid workOrderId, RollerLayerIndex layerIndex, RollerWorkOrderRecordType recordType);
    }
}
