/*
 * Describes one engineering vehicle owned by a tenant and linked to a model entry through ModelId,
 * with full ABP auditing (creation, modification and soft deletion).
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Roller.Bases
{
    /// <summary>
    /// 工程车辆
    /// </summary>
    public class EngineeringVehicle : FullAuditedEntity<Guid>, IMultiTenant
    {
        /// <summary>
        /// Caps for this class's text columns: Name and ConstructionUnit allow 128 characters, Code
        /// half that (128 / 2 = 64), and Remark 1024.
        /// </summary>
        private const int InputMaxLength = 128;
        private const int TextMaxLength = 1024;

        /// <inheritdoc />
        public Guid? TenantId { get; set; }
    
        /// <summary>
        /// 型号基础数据Id
        /// </summary>
        public Guid ModelId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [MaxLength(InputMaxLength)]
        public string Name { get; set; }

        /// <summary>
        /// 唯一编码
        /// </summary>
        [MaxLength(InputMaxLength / 2)]
        public string Code { get; set; }
       
        /// <summary>
        /// 施工单位，前期施工、建模specks读取该字段
        /// </summary>
        [MaxLength(InputMaxLength)]
        public string ConstructionUnit { get; set; }

        [MaxLength(TextMaxLength)]
        public string Remark { get; set; }

        protected EngineeringVehicle()
        {
        }

        public EngineeringVehicle(Guid id, Guid? tenantId, Guid modelId, string name, string code, string constructionUnit, string remark) : base(id)
        {
            TenantId = tenantId;
            // ModelId is a plain Guid; nothing here checks that a matching model exists, so
            // callers must pass a valid one.
            ModelId = modelId;
            Name = name;
            Code = code;
            ConstructionUnit = constructionUnit;
            Remark = remark;
        }
    }
}
