/*
 * Repository for the RollerWorkOrderRecordAnalysis table. It shares its counting logic with the
 * One table through the common base; only row construction lives here.
 */
using System;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.Records;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore.Records
{
    public class EfCoreRollerWorkOrderRecordAnalysisRepository : EfCoreRollerWorkOrderRecordAnalysisRepositoryBase<RollerWorkOrderRecordAnalysis>, IRollerWorkOrderRecordAnalysisRepository
    {
        public EfCoreRollerWorkOrderRecordAnalysisRepository(RollerDbContext dbContext) : base(dbContext)
        {
        }

        protected override RollerWorkOrderRecordAnalysis Create(Guid? tenantId, Guid workOrderId, Guid roadId, int k, RollerDirection direction, RollerWorkOrderRecordType recordType,
            RollerLayerIndex layerIndex, int count, double temperature, double speed, DateTime recordTime)
        {
            // Each new row takes a fresh Guid and begins as a zero-length span at recordTime. The
            // base has already truncated the stake to an int.
            return new RollerWorkOrderRecordAnalysis(Guid.NewGuid(), tenantId, workOrderId, roadId, k, direction, recordType, layerIndex, count, temperature, speed, recordTime, recordTime);
        }
    }
}
