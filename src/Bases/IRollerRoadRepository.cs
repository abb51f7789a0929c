/*
 * Declares the RollerRoad repository with cached reads by device number or id, and a cache write
 * that stores a road under a device number.
 */
using Zalvotia.Ics.Roller.Cache;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.Bases
{
    public interface IRollerRoadRepository : IRepository<RollerRoad, Guid>
    {
        Task<RollerRoad> GetCacheAsync(string deviceNo);
        Task<RollerRoad> GetCacheAsync(Guid id);
        Task SetCacheAsync(string deviceNo, RollerRoad entity);
    }
}
