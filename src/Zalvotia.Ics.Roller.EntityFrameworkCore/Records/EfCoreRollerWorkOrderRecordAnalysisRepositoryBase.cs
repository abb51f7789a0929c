using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.Records;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore.Records
{
    /// <summary>
    /// Counts passes per stake on one of the two analysis tables: one row per work order, road,
    /// stake K, side, record type and layer.
    /// </summary>
    public abstract class EfCoreRollerWorkOrderRecordAnalysisRepositoryBase<TEntity> : EfCoreRepository<RollerDbContext, TEntity, Guid>
        where TEntity : Entity<Guid>, IRollerWorkOrderRecordAnalysis
    {
        protected EfCoreRollerWorkOrderRecordAnalysisRepositoryBase(RollerDbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// l is the offset across the road: the row is on the left half when it is negative, else on
        /// the right half. An existing row adds count, widens its time span to take in recordTime and
        /// takes the new temperature and speed.
        /// </summary>
        public async Task<TEntity> InsertOrUpdateAsync(Guid workOrderId, Guid roadId, double k, double l, RollerWorkOrderRecordType recordType, RollerLayerIndex layerIndex,
            double temperature, double speed, DateTime recordTime, int count)
        {
            var stake = (int)k;
            var direction = l < 0 ? RollerDirection.Left : RollerDirection.Right;
            var row = await DbSet.FirstOrDefaultAsync(x => x.WorkOrderId == workOrderId && x.RoadId == roadId && x.K == stake
                && x.Direction == direction && x.RecordType == recordType && x.LayerIndex == layerIndex);
            if (row == null)
            {
                return await InsertAsync(workOrderId, roadId, k, direction, recordType, layerIndex, temperature, speed, recordTime, count);
            }

            row.Count += count;
            row.StartTime = recordTime < row.StartTime ? recordTime : row.StartTime;
            row.EndTime = recordTime > row.EndTime ? recordTime : row.EndTime;
            row.Temperature = temperature;
            row.Speed = speed;
            await DbContext.SaveChangesAsync();
            return row;
        }

        /// <summary>
        /// Always a new row, starting and ending at recordTime, in the work order's tenant.
        /// </summary>
        public async Task<TEntity> InsertAsync(Guid workOrderId, Guid roadId, double k, RollerDirection direction, RollerWorkOrderRecordType recordType, RollerLayerIndex layerIndex,
            double temperature, double speed, DateTime recordTime, int count)
        {
            var tenantId = await DbContext.RollerWorkOrders.Where(x => x.Id == workOrderId).Select(x => x.TenantId).FirstOrDefaultAsync();
            return await InsertAsync(Create(tenantId, workOrderId, roadId, (int)k, direction, recordType, layerIndex, count, temperature, speed, recordTime));
        }

        protected abstract TEntity Create(Guid? tenantId, Guid workOrderId, Guid roadId, int k, RollerDirection direction, RollerWorkOrderRecordType recordType,
            RollerLayerIndex layerIndex, int count, double temperature, double speed, DateTime recordTime);
    }
}
