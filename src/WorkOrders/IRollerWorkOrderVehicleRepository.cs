/*
 * Declares the RollerWorkOrderVehicle repository, using ABP IRepository with no key type, and adds
 * a nullable work order id lookup by device number.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.WorkOrders
{
    public interface IRollerWorkOrderVehicleRepository : IRepository<RollerWorkOrderVehicle>
    {
        Task<Guid?> GetWorkOrderIdAsync(string deviceNo);
    }
}
