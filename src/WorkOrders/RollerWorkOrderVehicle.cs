/*
 * Links a vehicle to a work order with a state and optional start and end times; the link is
 * tenant-scoped and fully audited.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Roller.WorkOrders
{
    public class RollerWorkOrderVehicle : FullAuditedEntity, IMultiTenant
    {
        public Guid? TenantId { get; set; }
      
        [Required]
        public Guid WorkOrderId { get; set; }
      
        [Required]
        public Guid VehicleId { get; set; }
      
        public RollerWorkOrderVehicleState State { get; set; }
      
        public DateTime? StartTime { get; set; }
      
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// The key is the pair (WorkOrderId, VehicleId), so a vehicle can join many orders but only
        /// once per order.
        /// </summary>
        public override object[] GetKeys()
        {
            return new object[] { WorkOrderId, VehicleId  };
        }

        protected RollerWorkOrderVehicle()
        {
        }

        /// <summary>
        /// No id goes to a base constructor, because the entity's identity is the key pair itself.
        /// </summary>
        public RollerWorkOrderVehicle(Guid? tenantId, Guid workOrderId, Guid vehicleId, RollerWorkOrderVehicleState state, DateTime? startTime, DateTime? endTime)
        {
            TenantId = tenantId;
            WorkOrderId = workOrderId;
            VehicleId = vehicleId;
            State = state;
            StartTime = startTime;
            EndTime = endTime;
        }
    }
}
