/*
 * Declares the RollerWorkOrderRecordAnalysisOne repository, adding one insert-or-update call that
 * takes work order, road, k, l, record type, layer, temperature, speed, time and count and returns
 * the entity.
 */
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.Records
{
    public interface IRollerWorkOrderRecordAnalysisOneRepository : IRepository<RollerWorkOrderRecordAnalysisOne, Guid>
    {
        Task<RollerWorkOrderRecordAnalysisOne> InsertOrUpdateAsync(Guid workOrderId, Guid roadId,double k, double l, RollerWorkOrderRecordType recordType, RollerLayerIndex layerIndex,
          double temperature, double speed, DateTime recordTime, int count);
    }
}
