/*
 * Tracks which work order, if any, each vehicle is currently assigned to. GetKeys returns
 * VehicleId alone, so ABP treats the vehicle as this entity's identity, giving one row per
 * vehicle.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Roller.WorkOrders
{
    public class RollerVehicleWorkOrder: Entity
    {
        [Required]
        public Guid VehicleId { get; set; }

        /// <summary>
        /// 当前车辆对应工单
        /// 为空时，表示可以再次排单
        /// 为非空时，表示此车辆正在对应工单中执行任务
        /// 不可用工单排除，即已经排过工单，但未签到或者取消的车辆，下次排单时，需要排除
        /// </summary>
        public Guid? WorkOrderId { get; set; }

        public RollerWorkOrderState State { get; set; }

        public override object[] GetKeys()
        {
            return new object[] { VehicleId };
        }
    }
}
