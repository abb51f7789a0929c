/*
 * Looks up the work order a vehicle is on, by its device number, with one joined query over the
 * vehicles and their work order rows.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore.WorkOrders
{
    public class EfCoreRollerWorkOrderVehicleRepository : EfCoreRepository<RollerDbContext, RollerWorkOrderVehicle>, IRollerWorkOrderVehicleRepository
    {
        public EfCoreRollerWorkOrderVehicleRepository(RollerDbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// The device number is the vehicle's Code; the vehicle's current work order is on its
        /// RollerVehicleWorkOrder row.
        /// </summary>
        public Task<Guid?> GetWorkOrderIdAsync(string deviceNo)
        {
            // An inner join: a vehicle with no work order row, an unknown code, or a row whose
            // WorkOrderId is null all give null.
            return (from vehicle in DbContext.EngineeringVehicles
                    join vehicleWorkOrder in DbContext.RollerVehicleWorkOrders on vehicle.Id equals vehicleWorkOrder.VehicleId
                    where vehicle.Code == deviceNo
                    select vehicleWorkOrder.WorkOrderId).FirstOrDefaultAsync();
        }
    }
}
