/*
 * Checks the record repositories: the latest record per device, bulk insert, listing an order's
 * records in time with optional bounds and a working filter, the order's first and last times, and
 * analysis rows that a repeated call for the same stake, side and layer updates. Records sit at
 * whole seconds after Start, so results compare as seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Records
{
    public class RecordRepositoryTests : RollerTestBase
    {
        private static readonly DateTime Start = new DateTime(2026, 5, 1, 8, 0, 0);

        [Fact]
        public async Task RollerRecord_is_kept_as_the_latest_of_its_device()
        {
            var repository = GetRequiredService<IRollerRecordRepository>();
            var record = new RollerRecord(Guid.NewGuid(), "R-01", Start, 1, Start, 0, 0, 0, 0, 0, 0, 0, 5, 140);

            await repository.SetCacheAsync("R-01", record);

            Assert.Same(record, await repository.GetCacheAsync("R-01"));
            Assert.Null(await repository.GetCacheAsync("R-02"));
        }

        [Fact]
        public async Task InsertManyAsync_stores_the_records_and_keeps_the_newest_of_each_device()
        {
            var repository = GetRequiredService<IRollerWorkOrderRecordRepository>();
            var roadId = await InsertRoadAsync(Guid.NewGuid());

            // The id given here matches no road's work order; only the count and the cache are
            // checked.
            var count = await repository.InsertManyAsync(Guid.NewGuid(), new[]
            {
                NewRecord(roadId, "R-01", 10, true),
                NewRecord(roadId, "R-01", 30, true),
                NewRecord(roadId, "R-01", 20, true),
                NewRecord(roadId, "R-02", 5, true)
            });

            Assert.Equal(4, count);
            // R-01 was given 10, 30 and 20 seconds in that order; the cache holds 30, the latest
            // time, not the last one inserted.
            Assert.Equal(Start.AddSeconds(30), (await repository.GetCacheAsync("R-01")).RecordTime);
            Assert.Equal(Start.AddSeconds(5), (await repository.GetCacheAsync("R-02")).RecordTime);
            Assert.Null(await repository.GetCacheAsync("R-03"));
        }

        [Fact]
        public async Task GetListAsync_gives_the_orders_records_in_time_with_open_bounds_and_the_working_filter()
        {
            var repository = GetRequiredService<IRollerWorkOrderRecordRepository>();
            var workOrderId = Guid.NewGuid();
            var roadId = await InsertRoadAsync(workOrderId);
            // The 15-second record sits on a road of another work order; every expectation below
            // leaves it out, so the listing goes by the road's work order.
            await repository.InsertManyAsync(workOrderId, new[]
            {
                NewRecord(roadId, "R-01", 30, true),
                NewRecord(roadId, "R-01", 10, true),
                NewRecord(roadId, "R-01", 20, false),
                NewRecord(await InsertRoadAsync(Guid.NewGuid()), "R-01", 15, true)
            });

            // Ascending by time although inserted as 30, 10, 20.
            Assert.Equal(new[] { 10, 20, 30 }, Seconds(await repository.GetListAsync(workOrderId, null, null)));
            // The start bound is inclusive: 20 stays in.
            Assert.Equal(new[] { 20, 30 }, Seconds(await repository.GetListAsync(workOrderId, Start.AddSeconds(20), null)));
            // The end bound is inclusive too: 10 and 20.
            Assert.Equal(new[] { 10, 20 }, Seconds(await repository.GetListAsync(workOrderId, null, Start.AddSeconds(20))));
            // Only working records: the 20-second one was stored with isWorking false.
            Assert.Equal(new[] { 10, 30 }, Seconds(await repository.GetListAsync(workOrderId, null, null, true)));
        }

        [Fact]
        public async Task Work_time_spans_the_orders_first_and_last_record()
        {
            var repository = GetRequiredService<IRollerWorkOrderRecordRepository>();
            var workOrderId = Guid.NewGuid();
            var roadId = await InsertRoadAsync(workOrderId);
            await repository.InsertManyAsync(workOrderId, new[] { NewRecord(roadId, "R-01", 90, true), NewRecord(roadId, "R-02", 10, false) });

            // The earliest record over all devices, 10, though that one is not working.
            Assert.Equal(Start.AddSeconds(10), await repository.GetStartTimeAsync(workOrderId));
            Assert.Equal(Start.AddSeconds(90), await repository.GetEndTimeAsync(workOrderId));
            // 90 - 10 = 80 seconds between first and last record.
            Assert.Equal(80, await repository.GetWorkSecondAsync(workOrderId));

            Assert.Equal(default, await repository.GetStartTimeAsync(Guid.NewGuid()));
            Assert.Equal(0, await repository.GetWorkSecondAsync(Guid.NewGuid()));
        }

        [Fact]
        public async Task InsertOrUpdateAsync_counts_per_stake_side_and_layer_in_the_work_orders_tenant()
        {
            var repository = GetRequiredService<IRollerWorkOrderRecordAnalysisRepository>();
            var workOrder = await GetRequiredService<IRollerWorkOrderRepository>().InsertAsync(NewWorkOrder(Guid.NewGuid()));
            var roadId = Guid.NewGuid();

            // 12.7 lands on stake 12 and l of -1 on Left; the tenant is read from the stored work
            // order, as only its id is passed.
            var row = await InsertOrUpdateAsync(repository, workOrder.Id, roadId, 12.7, -1, RollerLayerIndex.CenYang, 150, 20, 1);
            Assert.Equal((workOrder.TenantId, 12, RollerDirection.Left, 1, Start.AddSeconds(20), Start.AddSeconds(20)),
                (row.TenantId, row.K, row.Direction, row.Count, row.StartTime, row.EndTime));

            // 12.2 and 12.9 also land on stake 12 with l of -2 and -3, so both calls update the
            // first row.
            await InsertOrUpdateAsync(repository, workOrder.Id, roadId, 12.2, -2, RollerLayerIndex.CenYang, 140, 10, 2);
            var updated = await InsertOrUpdateAsync(repository, workOrder.Id, roadId, 12.9, -3, RollerLayerIndex.CenYang, 130, 30, 1);
            // Counts add up, 1 + 2 + 1 = 4; start and end widen to the earliest and latest times,
            // 10 and 30 s; temperature is the third call's 130.
            Assert.Equal((row.Id, 4, Start.AddSeconds(10), Start.AddSeconds(30), 130.0),
                (updated.Id, updated.Count, updated.StartTime, updated.EndTime, updated.Temperature));

            // Same stake and layer, but l of 0 gives Right, a separate row.
            var right = await InsertOrUpdateAsync(repository, workOrder.Id, roadId, 12.5, 0, RollerLayerIndex.CenYang, 150, 20, 1);
            // Same stake and side on another layer: another new row, counted from 1.
            var otherLayer = await InsertOrUpdateAsync(repository, workOrder.Id, roadId, 12.5, -1, (RollerLayerIndex)1, 150, 20, 1);
            Assert.Equal(RollerDirection.Right, right.Direction);
            Assert.Equal(3, new[] { row.Id, right.Id, otherLayer.Id }.Distinct().Count());
            Assert.Equal(1, otherLayer.Count);
        }

        [Fact]
        public async Task Analysis_one_keeps_its_own_rows_and_InsertAsync_always_adds_one()
        {
            var repository = GetRequiredService<IRollerWorkOrderRecordAnalysisOneRepository>();
            var workOrderId = Guid.NewGuid();
            var roadId = Guid.NewGuid();
            // The analysis-one repository upserts the same way: the second identical call returns
            // this row with count 1 + 1.
            var row = await repository.InsertOrUpdateAsync(workOrderId, roadId, 3, 1, RollerWorkOrderRecordType.Default, RollerLayerIndex.CenYang, 150, 5, Start, 1);
            Assert.Equal(2, (await repository.InsertOrUpdateAsync(workOrderId, roadId, 3, 1, RollerWorkOrderRecordType.Default, RollerLayerIndex.CenYang, 150, 5, Start, 1)).Count);

            var analysis = GetRequiredService<IRollerWorkOrderRecordAnalysisRepository>();
            var first = await analysis.InsertAsync(workOrderId, roadId, 3, RollerDirection.Up, RollerWorkOrderRecordType.Default, RollerLayerIndex.CenYang, 150, 5, Start, 1);
            // InsertAsync takes the direction as given and adds a new row on each of these two
            // identical calls.
            var second = await analysis.InsertAsync(workOrderId, roadId, 3, RollerDirection.Up, RollerWorkOrderRecordType.Default, RollerLayerIndex.CenYang, 150, 5, Start, 1);

            Assert.Equal(RollerDirection.Up, first.Direction);
            Assert.NotEqual(first.Id, second.Id);
            // One analysis-one row: the second upsert updated it, and InsertAsync wrote nothing to
            // that table.
            Assert.Equal(new[] { row.Id }, DbContext.RollerWorkOrderRecordAnalysisOnes.Select(x => x.Id));
            // Only the two InsertAsync rows: the analysis-one calls wrote nothing here.
            Assert.Equal(2, DbContext.RollerWorkOrderRecordAnalyses.Count());
        }

        private static Task<RollerWorkOrderRecordAnalysis> InsertOrUpdateAsync(IRollerWorkOrderRecordAnalysisRepository repository, Guid workOrderId, Guid roadId,
            double k, double l, RollerLayerIndex layerIndex, double temperature, int second, int count)
        {
            // Fixes the record type and the 5 after temperature, and turns seconds into a time
            // after Start.
            return repository.InsertOrUpdateAsync(workOrderId, roadId, k, l, RollerWorkOrderRecordType.Default, layerIndex, temperature, 5, Start.AddSeconds(second), count);
        }

        private async Task<Guid> InsertRoadAsync(Guid workOrderId)
        {
            var road = new RollerWorkOrderRoad(Guid.NewGuid(), null, workOrderId, "Road", "", "", "", "", 0, 0, 0, 0, 0, 1);
            return (await GetRequiredService<IRollerWorkOrderRoadRepository>().InsertAsync(road)).Id;
        }

        private static RollerWorkOrderRecord NewRecord(Guid roadId, string deviceNo, int second, bool isWorking)
        {
            return new RollerWorkOrderRecord(Guid.NewGuid(), roadId, deviceNo, Start, 1, Start.AddSeconds(second), 0, 0, 0, 0, 0, 0, 0, 5, 140,
                RollerWorkOrderRecordType.Default, RollerLayerIndex.CenYang, isWorking);
        }

        private static int[] Seconds(List<RollerWorkOrderRecord> records)
        {
            // Whole seconds after Start; the records are built at whole seconds, so the cast loses
            // nothing.
            return records.Select(x => (int)(x.RecordTime - Start).TotalSeconds).ToArray();
        }
    }
}
