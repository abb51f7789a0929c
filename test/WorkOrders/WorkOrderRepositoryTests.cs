/*
 * Checks work order lookups: the work order cache, an order's roads and devices ordered by index,
 * the work order a device or vehicle is on, and that the device cache keeps an old assignment
 * until RemoveCacheAsync drops it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.Roller.Bases;
using Zalvotia.Ics.Roller.Enums;

namespace Zalvotia.Ics.Roller.WorkOrders
{
    public class WorkOrderRepositoryTests : RollerTestBase
    {
        [Fact]
        public async Task GetCacheAsync_gives_the_stored_work_order_and_reads_a_miss_again()
        {
            var repository = GetRequiredService<IRollerWorkOrderRepository>();
            var workOrder = NewWorkOrder();

            // A miss first; the test then expects the stored order, so a miss must not stay
            // cached.
            Assert.Null(await repository.GetCacheAsync(workOrder.Id));
            await repository.InsertAsync(workOrder);

            Assert.Equal("WO-1", (await repository.GetCacheAsync(workOrder.Id)).Code);
        }

        [Fact]
        public async Task GetListByCacheAsync_gives_the_orders_roads_by_index()
        {
            var repository = GetRequiredService<IRollerWorkOrderRoadRepository>();
            var workOrderId = Guid.NewGuid();
            // Inserted out of index order, and one road of another order that must not appear.
            await repository.InsertAsync(NewRoad(workOrderId, "second", 2));
            await repository.InsertAsync(NewRoad(workOrderId, "first", 1));
            await repository.InsertAsync(NewRoad(Guid.NewGuid(), "other order", 0));

            var roads = await repository.GetListByCacheAsync(workOrderId);

            Assert.Equal(new[] { "first", "second" }, roads.Select(x => x.Name));
        }

        [Fact]
        public async Task Device_assignment_gives_its_work_order_and_the_orders_devices_by_index()
        {
            var repository = GetRequiredService<IRollerWorkOrderDeviceRepository>();
            var workOrderId = Guid.NewGuid();
            await repository.InsertAsync(NewDevice(workOrderId, "R-02", 2));
            await repository.InsertAsync(NewDevice(workOrderId, "R-01", 1));

            Assert.Equal(workOrderId, await repository.GetWorkOrderIdAsync("R-02"));
            // An unknown device number gives null, not an error.
            Assert.Null(await repository.GetWorkOrderIdAsync("unknown"));
            // Ordered by index, though R-02 was inserted first.
            Assert.Equal(new[] { "R-01", "R-02" }, (await repository.GetListAsync(workOrderId)).Select(x => x.DeviceNo));
        }

        [Fact]
        public async Task A_changed_assignment_is_seen_after_RemoveCacheAsync()
        {
            var repository = GetRequiredService<IRollerWorkOrderDeviceRepository>();
            var device = await repository.InsertAsync(NewDevice(Guid.NewGuid(), "R-01", 1));
            var oldWorkOrderId = device.WorkOrderId;
            // This read fills the cache with the current assignment.
            Assert.Equal(oldWorkOrderId, (await repository.GetCacheAsync("R-01")).WorkOrderId);

            // The entity is tracked by the scope's DbContext, the one the repository used, so
            // saving it writes the new id.
            device.WorkOrderId = Guid.NewGuid();
            await DbContext.SaveChangesAsync();
            // The cache does not see the saved change.
            Assert.Equal(oldWorkOrderId, (await repository.GetCacheAsync("R-01")).WorkOrderId);

            await repository.RemoveCacheAsync("R-01");
            // After removal the next read goes to the store and gets the new id.
            Assert.Equal(device.WorkOrderId, (await repository.GetCacheAsync("R-01")).WorkOrderId);
        }

        [Fact]
        public async Task Vehicle_work_order_is_found_by_the_vehicles_code_and_null_without_one()
        {
            var vehicles = GetRequiredService<IEngineeringVehicleRepository>();
            var repository = GetRequiredService<IRollerWorkOrderVehicleRepository>();
            var working = await vehicles.InsertAsync(new EngineeringVehicle(Guid.NewGuid(), null, Guid.NewGuid(), "Roller 1", "V-01", "", ""));
            var free = await vehicles.InsertAsync(new EngineeringVehicle(Guid.NewGuid(), null, Guid.NewGuid(), "Roller 2", "V-02", "", ""));
            await vehicles.InsertAsync(new EngineeringVehicle(Guid.NewGuid(), null, Guid.NewGuid(), "Roller 3", "V-03", "", ""));
            var workOrderId = Guid.NewGuid();
            // The vehicle-order rows are added through the DbContext directly: V-01 on an order,
            // V-02 with a row but no order, V-03 with no row.
            DbContext.RollerVehicleWorkOrders.Add(new RollerVehicleWorkOrder { VehicleId = working.Id, WorkOrderId = workOrderId });
            DbContext.RollerVehicleWorkOrders.Add(new RollerVehicleWorkOrder { VehicleId = free.Id, WorkOrderId = null });
            await DbContext.SaveChangesAsync();

            Assert.Equal(workOrderId, await repository.GetWorkOrderIdAsync("V-01"));
            // A row without an order gives null.
            Assert.Null(await repository.GetWorkOrderIdAsync("V-02"));
            // No row at all also gives null, as the lookup joins vehicles to these rows.
            Assert.Null(await repository.GetWorkOrderIdAsync("V-03"));
            Assert.Null(await repository.GetWorkOrderIdAsync("unknown"));
        }

        private static RollerWorkOrderRoad NewRoad(Guid workOrderId, string name, int index)
        {
            return new RollerWorkOrderRoad(Guid.NewGuid(), null, workOrderId, name, "", "", "", "", 0, 0, 0, 0, 0, index);
        }

        private static RollerWorkOrderDevice NewDevice(Guid workOrderId, string deviceNo, int index)
        {
            // The device number doubles as its name; index sets the listing order.
            return new RollerWorkOrderDevice(Guid.NewGuid(), null, workOrderId, deviceNo, deviceNo, RollerDeviceType.PressMainMachine,
                RollerWorkOrderDeviceState.Signed, null, null, 0, 0, 0, "", "", "", "", "", "", RollerWorkOrderRecordType.Default,
                index, RollerLayerIndex.CenYang, RollerWorkingState.No, RollerTanpuMoniMode.Off);
        }
    }
}
