/*
 * Declares the RollerWorkOrderRecordAnalysis repository with two write paths that each return the
 * stored entity: an insert-or-update located by k and l, and a plain insert located by k and a
 * direction.
 */
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.Records
{
    public interface IRollerWorkOrderRecordAnalysisRepository : IRepository<RollerWorkOrderRecordAnalysis, Guid>
    {
        Task<RollerWorkOrderRecordAnalysis> InsertOrUpdateAsync(Guid workOrderId, Guid roadId, double k, double l, RollerWorkOrderRecordType recordType, RollerLayerIndex layerIndex,
            double temperature, double speed, DateTime recordTime, int count);

        /// <summary>
        /// Takes the same arguments as InsertOrUpdateAsync except that a RollerDirection replaces
        /// l.
        /// </summary>
        Task<RollerWorkOrderRecordAnalysis> InsertAsync(Guid workOrderId, Guid roadId, double k, RollerDirection direction, RollerWorkOrderRecordType recordType, RollerLayerIndex layerIndex,
            double temperature, double speed, DateTime recordTime, int count);
    }
}
