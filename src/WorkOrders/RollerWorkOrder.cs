/*
 * Describes a construction work order for a tenant. It holds a code and name, the road it runs on,
 * its work route as serialized coordinates, plant entry and exit times, a state, project and
 * contact details, a layer mode and current layer, and an optional message group. It carries full
 * ABP auditing, and the constructor copies every argument without checks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Roller.Enums;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Roller.WorkOrders
{
    public class RollerWorkOrder: FullAuditedEntity<Guid>,IMultiTenant
    {
        /// <summary>
        /// Null places the order on the host side; under ABP's tenant filter, queries in a tenant
        /// context return only that tenant's orders.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 施工工单编号
        /// </summary>
        [MaxLength(RollerDbProperties.MaxLength_Code)]
        public string Code { get; set; }
        
        /// <summary>
        /// 施工工单名称
        /// </summary>
        [MaxLength(RollerDbProperties.MaxLength_Name)]
        public string Name { get; set; }
        
        /// <summary>
        /// 施工路面Id
        /// </summary>
        public Guid RoadId { get; set; }

        /// <summary>
        /// 施工路线
        /// 点集坐标序列化数据
        /// 形如：[{"Lng":0,"Lat":0},{"Lng":0,"Lat":0}...]
        /// </summary>
        public string WorkRoadJson { get; set; }

        /// <summary>
        /// 进场时间
        /// </summary>
        public DateTime? PlantStartTime { get; set; }

        /// <summary>
        /// 出场时间
        /// </summary>
        public DateTime? PlantEndTime { get; set; }

        /// <summary>
        /// 工单状态
        /// </summary>
        public RollerWorkOrderVehicleState State { get; set; }

        /// <summary>
        /// Code, Name and Remark use the shared caps; the other text columns here hard-code 256 and
        /// 1024, so changing the constants alone will not resize them.
        /// </summary>
        [MaxLength(RollerDbProperties.MaxLength_Remark)]
        public string Remark { get; set; }

        [MaxLength(256)]
        public string ProjectName { get; set; }
        
        [MaxLength(256)]
        public string ConstructionUnit { get; set; }
        
        [MaxLength(256)]
        public string ProjectLeader { get; set; }
        
        [MaxLength(1024)]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// 分层模式
        /// </summary>
        public RollerLayerMode LayerMode { get; set; }
    
        /// <summary>
        /// 当前的层次索引
        /// </summary>
        public RollerLayerIndex CurrentLayerIndex { get; set; }

        /// <summary>
        /// 消息组Id
        /// </summary>
        public Guid? MessageGroupId { get; set; }
        
        /// <summary>
        /// Protected, so code must use the full constructor, while an ORM such as EF Core can still
        /// create instances when loading.
        /// </summary>
        protected RollerWorkOrder()
        {
        }

        /// <summary>
        /// The plant times and MessageGroupId may be null. WorkRoadJson is kept as the raw string,
        /// so nothing here parses it or checks it against the documented point list, and a
        /// malformed value is saved as is. State takes RollerWorkOrderVehicleState, the same enum
        /// RollerWorkOrderVehicle uses.
        /// </summary>
        public RollerWorkOrder(Guid id, Guid? tenantId, string code, string name, Guid roadId, string workRoadJson, DateTime? plantStartTime, DateTime? plantEndTime, RollerWorkOrderVehicleState state, string remark, string projectName, string constructionUnit, string projectLeader, string phoneNumber, RollerLayerMode layerMode, RollerLayerIndex currentLayerIndex, Guid? messageGroupId) : base(id)
        {
            TenantId = tenantId;
            Code = code;
            Name = name;
            RoadId = roadId;
            WorkRoadJson = workRoadJson;
            PlantStartTime = plantStartTime;
            PlantEndTime = plantEndTime;
            State = state;
            Remark = remark;
            ProjectName = projectName;
            ConstructionUnit = constructionUnit;
            ProjectLeader = projectLeader;
            PhoneNumber = phoneNumber;
            LayerMode = layerMode;
            CurrentLayerIndex = currentLayerIndex;
            MessageGroupId = messageGroupId;
        }
    }
}
