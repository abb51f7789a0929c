/*
 * Holds the alarm speed and temperature values set for one work order and record type, plus a
 * free-text remark. FullAuditedEntity adds creation, modification and soft-delete audit fields,
 * and IMultiTenant scopes rows by tenant.
 */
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
    public class AlarmSetting : FullAuditedEntity<Guid>, IMultiTenant
    {
        /// <summary>
        /// 客户id
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 工单Id
        /// </summary>
        [Required]
        public Guid WorkOrderId { get; set; }

        /// <summary>
        /// 工单类型
        /// </summary>
        public RollerWorkOrderRecordType RecordType { get; set; }

        /// <summary>
        /// 车速报警值
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// 温度报警值
        /// </summary>
        public double Temperature { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(1024)]
        public string Remark { get; set; }

        protected AlarmSetting()
        { }

        /// <summary>
        /// Copies every value as given without checks, so a Remark over 1024 characters or an empty
        /// WorkOrderId is not rejected here.
        /// </summary>
        public AlarmSetting(Guid id, Guid? tenantId, Guid workOrderId, RollerWorkOrderRecordType recordType, double speed, double temperature, string remark) : base(id)
        {
            TenantId = tenantId;
            WorkOrderId = workOrderId;
            RecordType = recordType;
            Speed = speed;
            Temperature = temperature;
            Remark = remark;
        }
    }
}
