/*
 * Repository for EngineeringVehicle rows, looked up by Id or by Code, which holds the device
 * number. The two cached lookups keep separate entries.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Roller.Bases;
using Zalvotia.Ics.Roller.Cache;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore.Bases
{
    public class EfCoreEngineeringVehicleRepository : EfCoreRepository<RollerDbContext, EngineeringVehicle, Guid>, IEngineeringVehicleRepository
    {
        private readonly IMemoryCache _cache;

        public EfCoreEngineeringVehicleRepository(RollerDbContext dbContext, IMemoryCache cache) : base(dbContext)
        {
            _cache = cache;
        }

        public Task<EngineeringVehicle> GetAsync(string deviceNo)
        {
            // Uncached and tracked, unlike the GetCacheAsync overloads, so changes to the returned
            // vehicle can be saved through the context.
            return DbSet.FirstOrDefaultAsync(x => x.Code == deviceNo);
        }

        public Task<EngineeringVehicle> GetCacheAsync(Guid id)
        {
            return _cache.GetOrReadAsync(RollerCacheKeys.Vehicle(id), () => DbSet.AsNoTracking().FirstOrDefaultAsync(x => x.Id == id));
        }

        public Task<EngineeringVehicle> GetCacheAsync(string deviceNo)
        {
            // Cached under its own key, so one vehicle fetched both by Id and by device number is
            // held twice.
            return _cache.GetOrReadAsync(RollerCacheKeys.VehicleByDeviceNo(deviceNo), () => DbSet.AsNoTracking().FirstOrDefaultAsync(x => x.Code == deviceNo));
        }
    }
}
