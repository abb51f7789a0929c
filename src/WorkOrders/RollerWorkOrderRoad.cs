/*
 * Holds a road definition bound to a work order. It has the same name, path, pile, lane, emergency
 * lane, green belt and start pile fields as RollerRoad, plus the owning WorkOrderId, right and
 * left offsets in meters and an Index. It is tenant-scoped and fully audited, and the constructor
 * copies each argument without checks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Roller.WorkOrders
{
    public class RollerWorkOrderRoad : FullAuditedEntity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }
      
        [Required]
        public Guid WorkOrderId { get; set; }
      
        [MaxLength(128)]
        public string Name { get; set; }

        /// <summary>
        /// Path, Path2 and Piles have no MaxLength, so this class puts no limit on their length.
        /// </summary>
        public string Path { get; set; }

        public string Path2 { get; set; }
      
        public string Piles { get; set; }
      
        /// <summary>
        /// Lanes allows 128 characters here but only 64 on RollerRoad, so a value longer than 64
        /// taken from this entity will not fit into RollerRoad.Lanes.
        /// </summary>
        [MaxLength(128)]
        public string Lanes { get; set; }

        /// <summary>
        /// 紧急道宽度，单位：米
        /// </summary>
        public double EmergencyLane { get; set; }

        /// <summary>
        /// 绿化带宽度，单位：米
        /// </summary>
        public double GreenBeltWidth { get; set; }

        /// <summary>
        /// 起始桩号，单位：米
        /// </summary>
        public int StartPile { get; set; }
        
        /// <summary>
        /// 右偏移，单位：米
        /// </summary>
        public double OffsetR { get; set; }

        /// <summary>
        /// 左偏移，单位：米
        /// </summary>
        public double OffsetL { get; set; }
        
        /// <summary>
        /// 索引
        /// 工单路面，是需要绑定到指定的装切车上面
        /// </summary>
        public int Index { get; set; }

        protected RollerWorkOrderRoad()
        {
        }

        public RollerWorkOrderRoad(Guid id, Guid? tenantId, Guid workOrderId, string name, string path, string path2, string piles, string lanes, double emergencyLane, double greenBeltWidth, int startPile, double offsetR, double offsetL, int index) : base(id)
        {
            TenantId = tenantId;
            WorkOrderId = workOrderId;
            Name = name;
            Path = path;
            Path2 = path2;
            Piles = piles;
            Lanes = lanes;
            EmergencyLane = emergencyLane;
            GreenBeltWidth = greenBeltWidth;
            StartPile = startPile;
            OffsetR = offsetR;
            OffsetL = offsetL;
            Index = index;
        }
    }
}
