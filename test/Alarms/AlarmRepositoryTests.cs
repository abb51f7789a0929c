/*
 * Checks the alarm caches: a record is found again only by the device number and alarm type it was
 * stored with, a roller alarm record disappears once its interval passes, and stored settings are
 * found by work order, record type and, for roller settings, layer. Each test runs on its own
 * application and database from RollerTestBase.
 */
using System;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Alarms
{
    public class AlarmRepositoryTests : RollerTestBase
    {
        /// <summary>
        /// Any value other than the default works here; it only shows that the alarm type is part
        /// of the lookup key.
        /// </summary>
        private static readonly RollerWorkOrderAlarmType OtherAlarmType = (RollerWorkOrderAlarmType)1;

        [Fact]
        public async Task AlarmRecord_is_kept_as_the_latest_for_its_device_and_alarm_type()
        {
            var repository = GetRequiredService<IAlarmRecordRepository>();
            // The "R-01" and the default alarm type given here are what GetCacheAsync asks for
            // below.
            var alarm = new AlarmRecord(Guid.NewGuid(), null, Guid.NewGuid(), Guid.NewGuid(), RollerWorkOrderRecordType.Default, default,
                5, 140, "R-01", 6, 130, 0, 0, 0, 0, 0, DateTime.Now);

            await repository.SetCacheAsync(alarm);

            Assert.Same(alarm, await repository.GetCacheAsync("R-01", default));
            Assert.Null(await repository.GetCacheAsync("R-01", OtherAlarmType));
            Assert.Null(await repository.GetCacheAsync("R-02", default));
        }

        [Fact]
        public async Task RollerAlarmRecord_is_gone_after_its_interval()
        {
            var repository = GetRequiredService<IRollerAlarmRecordRepository>();
            var alarm = new RollerAlarmRecord(Guid.NewGuid(), null, Guid.NewGuid(), Guid.NewGuid(), RollerLayerIndex.CenYang, RollerWorkOrderRecordType.Default, default,
                5, 140, "R-01", 6, 130, 0, 0, 0, 0, 0, DateTime.Now);

            // The test treats 1 as a lifetime of about a second: 1100 ms later the entry must be
            // gone.
            await repository.SetCacheAsync(alarm, 1);
            Assert.Same(alarm, await repository.GetCacheAsync("R-01", default));
            Assert.Null(await repository.GetCacheAsync("R-01", OtherAlarmType));

            // 100 ms past that second, to leave room for the expiry.
            await Task.Delay(1100);
            Assert.Null(await repository.GetCacheAsync("R-01", default));
        }

        [Fact]
        public async Task AlarmSetting_is_found_by_work_order_and_record_type()
        {
            var repository = GetRequiredService<IAlarmSettingRepository>();
            var workOrderId = Guid.NewGuid();
            await repository.InsertAsync(new AlarmSetting(Guid.NewGuid(), null, workOrderId, RollerWorkOrderRecordType.Default, 5, 140, ""));

            // The 140 given to the constructor comes back as Temperature.
            Assert.Equal(140, (await repository.GetCacheAsync(workOrderId, RollerWorkOrderRecordType.Default)).Temperature);
            Assert.Null(await repository.GetCacheAsync(Guid.NewGuid(), RollerWorkOrderRecordType.Default));
        }

        [Fact]
        public async Task RollerAlarmSetting_is_found_by_work_order_layer_and_record_type()
        {
            var repository = GetRequiredService<IRollerAlarmSettingRepository>();
            var workOrderId = Guid.NewGuid();
            await repository.InsertAsync(new RollerAlarmSetting(Guid.NewGuid(), null, workOrderId, RollerLayerIndex.CenYang, RollerWorkOrderRecordType.Default,
                5, 140, 3, 6, 60, 10, ""));

            Assert.Equal(60, (await repository.GetCacheAsync(workOrderId, RollerLayerIndex.CenYang, RollerWorkOrderRecordType.Default)).Interval);
            // Same work order and record type but another layer finds nothing.
            Assert.Null(await repository.GetCacheAsync(workOrderId, (RollerLayerIndex)1, RollerWorkOrderRecordType.Default));
        }
    }
}
