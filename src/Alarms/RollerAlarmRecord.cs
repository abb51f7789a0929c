/*
 * Records one alarm raised for a device on a work order, keeping the device's position, speed,
 * temperature and seam values at that moment alongside the alarm's own speed and temperature. The
 * public constructor always creates the record open. The closing fields (closer, close time,
 * reason, treatment, result) stay empty until the code that closes the alarm fills them in, with
 * IsClosed as the flag. Because it implements IMultiTenant, ABP's tenant data filter applies to
 * it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Roller.Alarms
{
    public class RollerAlarmRecord : Entity<Guid>, IMultiTenant
    {
        /// <summary>
        /// Null places the record on the host side. Under ABP's multi-tenancy filter, queries in a
        /// tenant context return only rows whose TenantId matches that tenant.
        /// </summary>
        public Guid? TenantId { get; set; }
        
        /// <summary>
        /// 工单Id
        /// </summary>
        [Required]
        public Guid WorkOrderId { get; set; }
        
        /// <summary>
        /// 设备Id
        /// </summary>
        [Required]
        public Guid DeviceId { get; set; }
        
        /// <summary>
        /// 层次索引
        /// </summary>
        public RollerLayerIndex LayerIndex { get; set; }
        
        /// <summary>
        /// 记录类型
        /// 上传至记录表时候，使用该字段分表
        /// </summary>
        public RollerWorkOrderRecordType RecordType { get; set; }
        
        /// <summary>
        /// 报警类型
        /// </summary>
        public RollerWorkOrderAlarmType AlarmType { get; set; }

        /// <summary>
        /// 报警速度
        /// </summary>
        public double AlarmSpeed { get; set; }

        /// <summary>
        /// Stored as passed, separately from the Temperature reading below; nothing here compares
        /// the two.
        /// </summary>
        public double AlarmTemperature { get; set; }

        /// <summary>
        /// 报警发生时设备的唯一识别编码
        /// 防止设备Id查询为空时，能通过设备唯一识别编码获取
        /// </summary>
        [MaxLength(64)]
        public string DeviceNo { get; set; }
        
        /// <summary>
        /// 报警发生时速度
        /// </summary>
        public double Speed { get; set; }
      
        /// <summary>
        /// 报警发生时温度
        /// </summary>
        public double Temperature { get; set; }

        /// <summary>
        /// Lat and Lng are plain doubles with no range check, so any value passed in is stored.
        /// </summary>
        public double Lat { get; set; }

        public double Lng { get; set; }

        /// <summary>
        /// 行驶方向
        /// </summary>
        public int Direction { get; set; }

        /// <summary>
        /// 报警发生时纵缝
        /// </summary>
        public double K { get; set; }

        /// <summary>
        /// 报警发生时横缝
        /// </summary>
        public double L { get; set; }

        /// <summary>
        /// 报警时间
        /// </summary>
        public DateTime AlarmTime { get; set; }

        /// <summary>
        /// 是否关闭
        /// </summary>
        public bool IsClosed { get; set; }

        #region 报警关闭

        /// <summary>
        /// 结束人Id
        /// </summary>
        public Guid? CloserId { get; set; }
        
        /// <summary>
        /// 结束人
        /// </summary>
        [MaxLength(64)]
        public string CloserName { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime CloseTime { get; set; }

        /// <summary>
        /// 原因
        /// </summary>
        [MaxLength(512)]
        public string Reason { get; set; }

        /// <summary>
        /// 措施
        /// </summary>
        [MaxLength(512)]
        public string TreatmentMethod { get; set; }

        /// <summary>
        /// 结果
        /// </summary>
        [MaxLength(512)]
        public string Result { get; set; }

        #endregion

        /// <summary>
        /// Protected, so application code must go through the full constructor, while an ORM such
        /// as EF Core can still create instances when loading rows.
        /// </summary>
        protected RollerAlarmRecord()
        {
        }

        public RollerAlarmRecord(Guid id, Guid? tenantId, Guid workOrderId, Guid deviceId, RollerLayerIndex layerIndex, RollerWorkOrderRecordType recordType, RollerWorkOrderAlarmType alarmType, double alarmSpeed, double alarmTemperature, string deviceNo, double speed, double temperature, double lat, double lng, int direction, double k, double l, DateTime alarmTime) : base(id)
        {
            TenantId = tenantId;
            WorkOrderId = workOrderId;
            DeviceId = deviceId;
            LayerIndex = layerIndex;
            RecordType = recordType;
            AlarmType = alarmType;
            AlarmSpeed = alarmSpeed;
            AlarmTemperature = alarmTemperature;
            DeviceNo = deviceNo;
            Speed = speed;
            Temperature = temperature;
            Lat = lat;
            Lng = lng;
            Direction = direction;
            K = k;
            L = l;
            AlarmTime = alarmTime;
            // Every new alarm starts open. The closing fields below are reset explicitly so the
            // record carries no close data until it is closed.
            IsClosed = false;
            CloserId = null;
            CloserName = null;
            // CloseTime is not nullable, so DateTime.MinValue is what an open alarm holds here;
            // test IsClosed rather than comparing this value with a real time.
            CloseTime = DateTime.MinValue;
            Reason = null;
            TreatmentMethod = null;
            Result = null;
        }
    }
}
