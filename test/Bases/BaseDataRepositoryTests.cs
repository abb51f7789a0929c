/*
 * Checks base data lookups: a vehicle by its code, directly or cached, and by id; a road by id,
 * plus a separate entry under a device number that only SetCacheAsync fills.
 */
using System;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.Roller.Bases
{
    public class BaseDataRepositoryTests : RollerTestBase
    {
        [Fact]
        public async Task Vehicle_is_found_by_device_number_and_id_directly_and_through_the_cache()
        {
            var repository = GetRequiredService<IEngineeringVehicleRepository>();
            var vehicle = await repository.InsertAsync(new EngineeringVehicle(Guid.NewGuid(), null, Guid.NewGuid(), "Roller 1", "V-01", "", ""));

            // The lookup matches "V-01", the code argument, not the name "Roller 1".
            Assert.Equal(vehicle.Id, (await repository.GetAsync("V-01")).Id);
            Assert.Equal(vehicle.Id, (await repository.GetCacheAsync("V-01")).Id);
            Assert.Equal("V-01", (await repository.GetCacheAsync(vehicle.Id)).Code);
            // An unknown code gives null rather than throwing.
            Assert.Null(await repository.GetAsync("unknown"));
            Assert.Null(await repository.GetCacheAsync("unknown"));
        }

        [Fact]
        public async Task Road_is_found_by_id_and_kept_under_a_device_number()
        {
            var repository = GetRequiredService<IRollerRoadRepository>();
            var road = await repository.InsertAsync(new RollerRoad(Guid.NewGuid(), null, "Road 1", "", "", "", "", 0, 0, 0));

            Assert.Equal("Road 1", (await repository.GetCacheAsync(road.Id)).Name);
            // Storing a road puts nothing under a device number.
            Assert.Null(await repository.GetCacheAsync("R-01"));

            await repository.SetCacheAsync("R-01", road);
            // The very instance given to SetCacheAsync comes back.
            Assert.Same(road, await repository.GetCacheAsync("R-01"));
        }
    }
}
