/*
 * Describes one device assigned to a work order. It holds the device's number and name, device
 * type, state, start and end times, physical size, department, supplier, model code, driver and
 * phone, record type, host or sub-unit index, current layer, working state, and TanpuMoniMode with
 * its distance. GetDefault builds an in-memory placeholder from just a device number, filled with
 * fixed defaults.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Roller.Bases;
using Zalvotia.Ics.Roller.Enums;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Roller.WorkOrders
{
    public class RollerWorkOrderDevice : FullAuditedEntity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }
        
        [Required]
        public Guid WorkOrderId { get; set; }
      
        /// <summary>
        /// DeviceNo is required and capped at 64 characters, the same cap RollerRecord and
        /// RollerWorkOrderRecord use, so a number taken from a raw record fits here.
        /// </summary>
        [Required]
        [MaxLength(64)]
        public string DeviceNo { get; set; }
      
        [Required]
        [MaxLength(128)]
        public string Name { get; set; }

        /// <summary>
        /// 设备类型
        /// 来自基础表，将某些公共参数保存到此
        /// </summary>
        public RollerDeviceType DeviceType { get; set; }

        /// <summary>
        /// 设备状态
        /// </summary>
        public RollerWorkOrderDeviceState State { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 长度，单位：米
        /// </summary>
        public double Length { get; set; }
        
        /// <summary>
        /// 宽度，单位：米
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// 高度，单位：米
        /// </summary>
        public double Height { get; set; }

        [MaxLength(128)]
        public string Department { get; set; }

        [MaxLength(128)]
        public string Supplier { get; set; }

        [MaxLength(128)]
        public string ModelCode { get; set; }

        [MaxLength(128)]
        public string Driver { get; set; }

        [MaxLength(128)]
        public string PhoneNumber { get; set; }

        [MaxLength(1024)]
        public string Remark { get; set; }

        /// <summary>
        /// Uses the same enum as RollerWorkOrderRecord.RecordType and RollerAlarmRecord.RecordType.
        /// </summary>
        public RollerWorkOrderRecordType RecordType { get; set; }

        /// <summary>
        /// 索引
        /// 创建工单的时候指定
        /// 主机：1，子机号：[2,3...]
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 当前的层次索引
        /// </summary>
        public RollerLayerIndex CurrentLayerIndex { get; set; }
    
        /// <summary>
        /// Despite the name, IsWorking is a RollerWorkingState enum, not a bool, so compare it
        /// against the enum's members rather than true or false.
        /// </summary>
        public RollerWorkingState IsWorking { get; set; }
        
        /// <summary>
        /// 探路模式
        /// Off/合并/单独
        /// </summary>
        public RollerTanpuMoniMode TanpuMoniMode { get; set; }
        
        /// <summary>
        /// 探路距离，单位：米
        /// </summary>
        public int TanpuMoniDistance { get; set; }
        
        protected RollerWorkOrderDevice()
        {
        }

        /// <summary>
        /// tanpuMoniDistance is the only optional parameter and defaults to 0, so callers such as
        /// GetDefault can leave it out; every other value is copied as passed.
        /// </summary>
        public RollerWorkOrderDevice(Guid id, Guid? tenantId, Guid workOrderId, string deviceNo,  string name, RollerDeviceType deviceType, RollerWorkOrderDeviceState state, DateTime? startTime, DateTime? endTime, double length, double width, double height, string department, string supplier, string modelCode, string driver, string phoneNumber, string remark, RollerWorkOrderRecordType recordType, int index, RollerLayerIndex currentLayerIndex, RollerWorkingState isWorking, RollerTanpuMoniMode tanpuMoniMode, int tanpuMoniDistance = 0) : base(id)
        {
            TenantId = tenantId;
            WorkOrderId = workOrderId;
            DeviceNo = deviceNo;
            Name = name;
            DeviceType = deviceType;
            State = state;
            StartTime = startTime;
            EndTime = endTime;
            Length = length;
            Width = width;
            Height = height;
            Department = department;
            Supplier = supplier;
            ModelCode = modelCode;
            Driver = driver;
            PhoneNumber = phoneNumber;
            Remark = remark;
            RecordType = recordType;
            Index = index;
            CurrentLayerIndex = currentLayerIndex;
            IsWorking = isWorking;
            TanpuMoniMode = tanpuMoniMode;
            TanpuMoniDistance = tanpuMoniDistance;
        }

        /// <summary>
        /// Constructs a device but does not save it. Id, WorkOrderId and the tenant are empty or
        /// null, and Name repeats deviceNo. Text fields are empty strings rather than null, and
        /// size is 0. Index is 1 (the host, per Index's note), the layer is CenYang, the state
        /// Signed and the type PressMainMachine. Working state is No, TanpuMoniMode is Off and the
        /// distance is 0.
        /// </summary>
        public static RollerWorkOrderDevice GetDefault(string deviceNo)
        {
            return new RollerWorkOrderDevice(Guid.Empty,
                null,
                Guid.Empty,
                deviceNo,
                deviceNo,
                RollerDeviceType.PressMainMachine,
                RollerWorkOrderDeviceState.Signed,
                null,
                null,
                0,
                0,
                0,
                "",
                "",
                "",
                "",
                "",
                "",
                RollerWorkOrderRecordType.Default, 
                1,
                RollerLayerIndex.CenYang,
                RollerWorkingState.No, 
                RollerTanpuMoniMode.Off);
        }
    }
}
