/*
 * Stores one raw position report from a device, identified by DeviceNo and TripId. It holds when
 * the server received the report and when the device recorded it, positioning mode, accuracy,
 * coordinates, seam values, direction, speed and temperature. Unlike RollerWorkOrderRecord, it
 * carries no road, layer, record type or working flag. It has no tenant, so ABP's tenant filter
 * does not apply.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Roller.Records
{
    public class RollerRecord : Entity<Guid>
    {
        [MaxLength(64)]
        public string DeviceNo { get; set; }
    
        /// <summary>
        /// 服务端接收时间
        /// </summary>
        public DateTime ServerTime { get; set; }
      
        public long TripId { get; set; }
   
        /// <summary>
        /// Device-side timestamp, held independently of ServerTime; the two are never compared
        /// here.
        /// </summary>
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
      
        public double Speed { get; set; }
      
        public double Temperature { get; set; }
      
        protected RollerRecord()
        {
        }

        /// <summary>
        /// Plain assignment of every field with no validation; Hdop and PositioningMode are stored
        /// as raw ints.
        /// </summary>
        public RollerRecord(Guid id, string deviceNo, DateTime serverTime, long tripId, DateTime recordTime, int positioningMode, int hdop, double lat, double lng, double k, double l, int direction, double speed, double temperature) : base(id)
        {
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
        }
    }
}
