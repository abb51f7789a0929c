/*
 * Holds one alarm event for a device under a work order as an ABP entity with a Guid key. It
 * stores the alarm speed and alarm temperature values beside the measured speed and temperature,
 * plus position, direction, the K and L values and the alarm time. Implementing IMultiTenant lets
 * ABP's tenant data filter scope queries by TenantId. Unlike AlarmSetting, it derives from plain
 * Entity, so it carries no creation, modification or soft-delete audit fields.
 */
using Zalvotia.Ics.Roller.WorkOrders;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Roller.Alarms
{
    /// <summary>
    /// 报警记录
    /// </summary>
    public class AlarmRecord : Entity<Guid>, IMultiTenant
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
        /// 设备Id
        /// </summary>
        [Required]
        public Guid DeviceId { get; set; }

        /// <summary>
        /// 工单类型
        /// </summary>
        public RollerWorkOrderRecordType RecordType { get; set; }

        /// <summary>
        /// 报警类型
        /// </summary>
        public RollerWorkOrderAlarmType AlarmType { get; set; }

        /// <summary>
        /// 报警车速
        /// </summary>
        public double AlarmSpeed { get; set; }

        /// <summary>
        /// 报警温度
        /// </summary>
        public double AlarmTemperature { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        [MaxLength(64)]
        public string DeviceNo { get; set; }

        /// <summary>
        /// 车速
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// 温度
        /// </summary>
        public double Temperature { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public double Lng { get; set; }

        /// <summary>
        /// 方向
        /// </summary>
        public int Direction { get; set; }

        /// <summary>
        /// 校正系数
        /// </summary>
        public double K { get; set; }

        /// <summary>
        /// 位移差
        /// </summary>
        public double L { get; set; }

        /// <summary>
        /// 报警时间
        /// </summary>
        public DateTime AlarmTime { get; set; }

        /// <summary>
        /// The protected parameterless constructor lets an ORM or serializer create instances and
        /// fill the properties. Application code uses the full constructor instead.
        /// </summary>
        protected AlarmRecord()
        { }

        /// <summary>
        /// Passes id to base(id), so the caller chooses the key. No argument is checked here, so an
        /// empty Guid or a DeviceNo longer than 64 characters is not rejected at construction.
        /// </summary>
        public AlarmRecord(Guid id, Guid? tenantId, Guid workOrderId, Guid deviceId, RollerWorkOrderRecordType recordType, RollerWorkOrderAlarmType alarmType, double alarmSpeed, double alarmTemperature, string deviceNo, double speed, double temperature, double lat, double lng, int direction, double k, double l, DateTime alarmTime) : base(id)
        {
            TenantId = tenantId;
            WorkOrderId = workOrderId;
            DeviceId = deviceId;
            RecordType = recordType;
            AlarmType = alarmType;
            AlarmSpeed = alarmSpeed;
            AlarmTemperature = alarmTemperature;
            // DeviceNo, together with AlarmType, is the pair that
            // IAlarmRecordRepository.GetCacheAsync looks records up by.
            DeviceNo = deviceNo;
            Speed = speed;
            Temperature = temperature;
            Lat = lat;
            Lng = lng;
            Direction = direction;
            K = k;
            L = l;
            AlarmTime = alarmTime;
        }
    }
}
