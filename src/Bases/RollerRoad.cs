/*
 * Stores a tenant's road definition with full ABP auditing: name, the two line paths as text, pile
 * and lane data, emergency lane and green belt widths, and the starting pile in meters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Roller.Bases
{
    public class RollerRoad : FullAuditedEntity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        [MaxLength(128)]
        public string Name { get; set; }

        /// <summary>
        /// 下行线路
        /// 面小于等于12的时候，仅用此字段。为大于12的时候，路线被平分，规则为按照左侧/右侧平分，而非按照双向车道来平分
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 上行线路
        /// </summary>
        public string Path2 { get; set; }
      
        /// <summary>
        /// Piles has no MaxLength, and neither do Path and Path2, so only Name (128) and Lanes (64)
        /// are length-capped in this class.
        /// </summary>
        public string Piles { get; set; }
      
        /// <summary>
        /// Lanes allows 64 characters here, while RollerWorkOrderRoad allows 128 for the same
        /// field.
        /// </summary>
        [MaxLength(64)]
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

        protected RollerRoad()
        {
        }

        public RollerRoad(Guid id, Guid? tenantId, string name, string path, string path2, string piles, string lanes, double emergencyLane, double greenBeltWidth, int startPile) : base(id)
        {
            TenantId = tenantId;
            Name = name;
            Path = path;
            Path2 = path2;
            Piles = piles;
            Lanes = lanes;
            EmergencyLane = emergencyLane;
            GreenBeltWidth = greenBeltWidth;
            // StartPile is an int, so a start position is always a whole number of meters.
            StartPile = startPile;
        }
    }
}
