/*
 * Declares the EngineeringVehicle repository with a direct lookup by device number and cached
 * lookups by id or by device number, on top of standard ABP operations.
 */
using Zalvotia.Ics.Roller.Cache;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Roller.Bases
{
    public interface IEngineeringVehicleRepository : IRepository<EngineeringVehicle, Guid>
    {
        Task<EngineeringVehicle> GetAsync(string deviceNo);
        Task<EngineeringVehicle> GetCacheAsync(Guid id);
        Task<EngineeringVehicle> GetCacheAsync(string deviceNo);
    }
}
