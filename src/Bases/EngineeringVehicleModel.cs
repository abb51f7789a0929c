/*
 * Holds a vehicle model's catalogue data: type, name, supplier, model code, physical size in
 * meters and a remark. It has no TenantId and does not implement IMultiTenant, so ABP's tenant
 * filter does not apply and every tenant reads the same rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;

namespace Zalvotia.Ics.Roller.Bases
{
    /// <summary>
    /// 工程车辆型号
    /// 匹配北斗识别仪的车辆型号
    /// </summary>
    public class EngineeringVehicleModel : FullAuditedEntity<Guid>
    {
        /// <summary>
        /// These caps are declared again here rather than shared with EngineeringVehicle, so
        /// changing one class's limits leaves the other's unchanged.
        /// </summary>
        private const int InputMaxLength = 128;
        private const int TextMaxLength = 1024;

        public EngineeringVehicleTypeEnum VehicleType { get; set; }

        /// <summary>
        /// 名称
        /// 比如：压路机、传力杆打入机等等
        /// </summary>
        [MaxLength(InputMaxLength)]
        public string Name { get; set; }

        [MaxLength(InputMaxLength)]
        public string Supplier { get; set; }
        
        [MaxLength(InputMaxLength)]
        public string ModelCode { get; set; }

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

        [MaxLength(TextMaxLength)]
        public string Remark { get; set; }

        protected EngineeringVehicleModel()
        {
        }

        public EngineeringVehicleModel(Guid id, EngineeringVehicleTypeEnum vehicleType, string name, string supplier, string modelCode, double length, double width, double height, string remark) : base(id)
        {
            VehicleType = vehicleType;
            Name = name;
            Supplier = supplier;
            ModelCode = modelCode;
            // Dimensions are stored as given; the constructor does not reject zero or negative
            // values.
            Length = length;
            Width = width;
            Height = height;
            Remark = remark;
        }
    }
}
