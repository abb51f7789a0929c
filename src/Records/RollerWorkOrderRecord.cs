/*
 * Stores one device report already tied to a road. It has the same position, time, seam,
 * direction, speed and temperature fields as RollerRecord, plus RoadId, the record type that says
 * which device kind sent it, the layer it belongs to and an IsWorking flag. It implements neither
 * IMultiTenant nor auditing, so ABP applies no tenant filter to it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Roller.Records
{
    public class RollerWorkOrderRecord : Entity<Guid>
    {
        /// <summary>
        /// RoadId is a plain Guid; this class does not say whether it points at RollerRoad or
        /// RollerWorkOrderRoad, and nothing here checks it.
        /// </summary>
        public Guid RoadId { get; set; }

        [MaxLength(64)]
        public string DeviceNo { get; set; }
        
        /// <summary>
        /// 服务端接收时间
        /// </summary>
        public DateTime ServerTime { get; set; }
      
        /// <summary>
        /// TripId is stored as passed; nothing here ties it to another entity.
        /// </summary>
        public long TripId { get; set; }
   
        public DateTime RecordTime { get; set; }
     
        /// <summary>
        /// 定位方式
        /// </summary>
        public int PositioningMode { get; set; }

        /// <summary>
        /// 水平精度
        /// </summary>
        public int Hdop { get; set; }
      
        public double Lat { get; set; }
      
        public double Lng { get; set; }
        
        /// <summary>
        /// 纵缝
        /// </summary>
        public double K { get; set; }

        /// <summary>
        /// 横缝
        /// </summary>
        public double L { get; set; }

        /// <summary>
        /// 行驶方向
        /// </summary>
        public int Direction { get; set; }
      
        /// <summary>
        /// 速度
        /// 由设备回传
        /// </summary>
        public double Speed { get; set; }
      
        public double Temperature { get; set; }

        /// <summary>
        /// 记录类型
        /// 判断当前记录是哪个设备的回传数据
        /// </summary>
        public RollerWorkOrderRecordType RecordType { get; set; }
    
        /// <summary>
        /// 层次索引
        /// 表明此设备通讯数据属于哪个层次的数据
        /// </summary>
        public RollerLayerIndex LayerIndex { get; set; }
        
        /// <summary>
        /// IsWorking is a bool here, whereas RollerWorkOrderDevice.IsWorking is a
        /// RollerWorkingState enum, so moving a value between them needs an explicit mapping.
        /// </summary>
        public bool IsWorking { get; set; }

        protected RollerWorkOrderRecord()
        {
        }

        public RollerWorkOrderRecord(Guid id, Guid roadId, string deviceNo, DateTime serverTime, long tripId, DateTime recordTime, int positioningMode, int hdop, double lat, double lng, double k, double l, int direction, double speed, double temperature, RollerWorkOrderRecordType recordType, RollerLayerIndex layerIndex, bool isWorking) : base(id)
        {
            RoadId = roadId;
            DeviceNo = deviceNo;
            ServerTime = serverTime;
            TripId = tripId;
            RecordTime = recordTime;
            PositioningMode = positioningMode;
            Hdop = hdop;
            Lat = lat;
            Lng = lng;
            K = k;
            L = l;
            Direction = direction;
            Speed = speed;
            Temperature = temperature;
            RecordType = recordType;
            LayerIndex = layerIndex;
            IsWorking = isWorking;
        }
    }
}
