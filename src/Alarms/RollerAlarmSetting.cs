/*
 * Defines an audited, tenant-aware alarm setting tied to one work order, layer index and record
 * type. It holds speed, temperature, minimum and maximum pass counts, and an interval and minimum
 * alarm time in seconds. The public constructor assigns every property from its arguments, and the
 * protected one leaves them at their defaults.
 */
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Roller.Alarms
{
    /// <summary>
    /// 报警设置
    /// </summary>
    public class RollerAlarmSetting : FullAuditedEntity<Guid>, IMultiTenant
    {
        /// <summary>
        /// 租户Id
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 工单Id
        /// </summary>
        [Required]
        public Guid WorkOrderId { get; set; }

        /// <summary>
        /// 图层索引
        /// </summary>
        public RollerLayerIndex LayerIndex { get; set; }

        /// <summary>
        /// 记录类别
        /// </summary>
        public RollerWorkOrderRecordType RecordType { get; set; }

        /// <summary>
        /// 速度
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// 温度
        /// </summary>
        public double Temperature { get; set; }

        /// <summary>
        /// 最小遍数
        /// </summary>
        public double MinCount { get; set; }

        /// <summary>
        /// 最大遍数
        /// </summary>
        public double MaxCount { get; set; }

        /// <summary>
        /// 间隔时间 单位(S)
        /// </summary>
        public int Interval { get; set; }
        /// <summary>
        /// 报警最小时间 单位(S)
        /// </summary>
        public int AlarmMinTime { get; set; }

        /// <summary>
        /// Free-text remark limited to 1024 characters by the MaxLength attribute; it has no
        /// Required attribute, so null passes annotation validation.
        /// </summary>
        [MaxLength(1024)]
        public string Remark { get; set; }

        /// <summary>
        /// Protected, so outside code must use the full constructor; an instance built here keeps
        /// type defaults, with zero numbers and null TenantId and Remark.
        /// </summary>
        protected RollerAlarmSetting()
        {

        }

        /// <summary>
        /// Hands the id to the base entity and copies the other arguments unchecked, so callers
        /// keep values consistent, for example minCount not above maxCount.
        /// </summary>
        public RollerAlarmSetting(Guid id, Guid? tenantId, Guid workOrderId, RollerLayerIndex layerIndex, RollerWorkOrderRecordType recordType, double speed, double temperature,
            double minCount, double maxCount, int interval, int alarmMinTime, string remark) : base(id)
        {
            // Under ABP multi-tenancy a null tenantId marks the setting as belonging to the host
            // rather than to a tenant.
            TenantId = tenantId;
            WorkOrderId = workOrderId;
            LayerIndex = layerIndex;
            RecordType = recordType;
            Speed = speed;
            Temperature = temperature;
            MinCount = minCount;
            MaxCount = maxCount;
            Interval = interval;
            AlarmMinTime = alarmMinTime;
            Remark = remark;
        }
    }
}
