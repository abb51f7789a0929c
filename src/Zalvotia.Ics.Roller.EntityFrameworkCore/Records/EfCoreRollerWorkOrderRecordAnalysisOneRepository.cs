/*
 * Repository for the RollerWorkOrderRecordAnalysisOne table. The shared base does the counting and
 * calls Create here to build each new row.
 */
using System;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.Records;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore.Records
{
    public class EfCoreRollerWorkOrderRecordAnalysisOneRepository : EfCoreRollerWorkOrderRecordAnalysisRepositoryBase<RollerWorkOrderRecordAnalysisOne>, IRollerWorkOrderRecordAnalysisOneRepository
    {
        public EfCoreRollerWorkOrderRecordAnalysisOneRepository(RollerDbContext dbContext) : base(dbContext)
        {
        }

        protected override RollerWorkOrderRecordAnalysisOne Create(Guid? tenantId, Guid workOrderId, Guid roadId, int k, RollerDirection direction, RollerWorkOrderRecordType recordType,
            RollerLayerIndex layerIndex, int count, double temperature, double speed, DateTime recordTime)
        {
            // A new row gets a fresh Id and uses recordTime as both its start and its end, a span
            // that later updates in the base widen.
            return new RollerWorkOrderRecordAnalysisOne(Guid.NewGuid(), tenantId, workOrderId, roadId, k, direction, recordType, layerIndex, count, temperature, speed, recordTime, recordTime);
        }
    }
}
