/*
 * Declares the RollerWorkOrderDevice repository with a cached lookup and cache removal by device
 * number, a nullable work order id lookup by device number, and a list for one work order.
 */
using Zalvotia.Ics.Roller.Cache;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.WorkOrders
{
    public interface IRollerWorkOrderDeviceRepository : IRepository<RollerWorkOrderDevice, Guid>
	{
        Task<RollerWorkOrderDevice> GetCacheAsync(string deviceNo);
        Task RemoveCacheAsync(string deviceNo);

        Task<Guid?> GetWorkOrderIdAsync(string deviceNo);

        Task<List<RollerWorkOrderDevice>> GetListAsync(Guid workOrderId);
    }
}
