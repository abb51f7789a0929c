/*
 * Holds one K100 analysis row for a work order, shaped exactly like RollerWorkOrderRecordAnalysis:
 * road, pile K, direction, record type and layer identify it, and count, temperature, speed and
 * start and end times describe it. As a separate class it is its own entity type, so rows of the
 * two kinds stay apart even though both implement IRollerWorkOrderRecordAnalysis.
 */
using System;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Roller.Records
{
    /// <summary>
    /// 工单记录分析结果（K100）
    /// </summary>
    public class RollerWorkOrderRecordAnalysisOne : Entity<Guid>, IMultiTenant, IRollerWorkOrderRecordAnalysis
    {
        /// <summary>
        /// Null places the row on the host side; under ABP's tenant filter, tenant queries see only
        /// rows with their own TenantId.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 施工工单Id
        /// </summary>
        public Guid WorkOrderId { get; set; }

        /// <summary>
        /// 施工道路
        /// 道路Id
        /// </summary>
        public Guid RoadId { get; set; }

        /// <summary>
        /// 桩号，单位：米
        /// </summary>
        public int K { get; set; }

        /// <summary>
        /// 行进方向
        /// 1-Down/2-Up/3-Left/4-Right
        /// </summary>
        public RollerDirection Direction { get; set; }

        /// <summary>
        /// 设备类型
        /// 碾压设备、计量设备...
        /// </summary>
        public RollerWorkOrderRecordType RecordType { get; set; }

        /// <summary>
        /// 层次索引
        /// 上，中，下
        /// </summary>
        public RollerLayerIndex LayerIndex { get; set; }

        /// <summary>
        /// 记录次数
        /// 精度由最小单位提升到（米，小时，天）...
        /// 最开始的精度，即米的精度，即每0.5米记录一次，一次通讯1-2条记录
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 温度，单位：摄氏度
        /// </summary>
        public double Temperature { get; set; }

        /// <summary>
        /// 速度，单位：公里/小时
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// 记录开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 记录结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
  
        /// <summary>
        /// Protected, so callers must use the full constructor, while an ORM such as EF Core can
        /// still instantiate rows it loads.
        /// </summary>
        protected RollerWorkOrderRecordAnalysisOne()
        {
        }

        /// <summary>
        /// Parameter order matches RollerWorkOrderRecordAnalysis exactly, so code building either
        /// type passes the same arguments; nothing is derived or validated.
        /// </summary>
        public RollerWorkOrderRecordAnalysisOne(Guid id, Guid? tenantId, Guid workOrderId, Guid roadId, int k, RollerDirection direction, RollerWorkOrderRecordType recordType, RollerLayerIndex layerIndex, int count, double temperature, double speed, DateTime startTime, DateTime endTime) : base(id)
        {
            TenantId = tenantId;
            WorkOrderId = workOrderId;
            RoadId = roadId;
            K = k;
            Direction = direction;
            RecordType = recordType;
            LayerIndex = layerIndex;
            Count = count;
            Temperature = temperature;
            Speed = speed;
            StartTime = startTime;
            EndTime = endTime;
        }
    }
}
