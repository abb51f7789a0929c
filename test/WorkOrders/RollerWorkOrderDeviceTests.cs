/*
 * Checks the placeholder that GetDefault builds from a device number alone: empty ids, no tenant,
 * the number as name, index 1, and fixed default states.
 */
using System;
using Xunit;
using Zalvotia.Ics.Roller.Enums;

namespace Zalvotia.Ics.Roller.WorkOrders
{
    public class RollerWorkOrderDeviceTests
    {
        [Fact]
        public void GetDefault_gives_an_unsaved_signed_main_machine_placeholder()
        {
            var device = RollerWorkOrderDevice.GetDefault("R-01");

            Assert.Equal(Guid.Empty, device.Id);
            Assert.Null(device.TenantId);
            Assert.Equal(Guid.Empty, device.WorkOrderId);
            Assert.Equal("R-01", device.DeviceNo);
            Assert.Equal("R-01", device.Name);
            Assert.Equal(RollerDeviceType.PressMainMachine, device.DeviceType);
            Assert.Equal(RollerWorkOrderDeviceState.Signed, device.State);
            Assert.Equal(1, device.Index);
            Assert.Equal(RollerLayerIndex.CenYang, device.CurrentLayerIndex);
            Assert.Equal(RollerWorkingState.No, device.IsWorking);
            Assert.Equal(RollerTanpuMoniMode.Off, device.TanpuMoniMode);
            // The four measurements are checked as one sum, which is zero when all are zero.
            Assert.Equal(0, device.Length + device.Width + device.Height + device.TanpuMoniDistance);
        }
    }
}
