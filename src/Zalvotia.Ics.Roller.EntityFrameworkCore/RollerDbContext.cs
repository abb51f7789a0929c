/*
 * EF Core context over the module's tables. OnModelCreating gives two entities explicit keys and
 * then sets the name and schema of every mapped table.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Roller.Alarms;
using Zalvotia.Ics.Roller.Bases;
using Zalvotia.Ics.Roller.Records;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.EntityFrameworkCore
{
    public class RollerDbContext : DbContext
    {
        public DbSet<RollerWorkOrder> RollerWorkOrders { get; set; }

        public DbSet<RollerWorkOrderRoad> RollerWorkOrderRoads { get; set; }

        public DbSet<RollerWorkOrderDevice> RollerWorkOrderDevices { get; set; }

        public DbSet<RollerWorkOrderVehicle> RollerWorkOrderVehicles { get; set; }

        public DbSet<RollerVehicleWorkOrder> RollerVehicleWorkOrders { get; set; }

        public DbSet<RollerRoad> RollerRoads { get; set; }

        public DbSet<EngineeringVehicle> EngineeringVehicles { get; set; }

        public DbSet<EngineeringVehicleModel> EngineeringVehicleModels { get; set; }

        public DbSet<RollerRecord> RollerRecords { get; set; }

        public DbSet<RollerWorkOrderRecord> RollerWorkOrderRecords { get; set; }

        public DbSet<RollerWorkOrderRecordAnalysis> RollerWorkOrderRecordAnalyses { get; set; }

        public DbSet<RollerWorkOrderRecordAnalysisOne> RollerWorkOrderRecordAnalysisOnes { get; set; }

        public DbSet<RollerWorkOrderK100Report> RollerWorkOrderK100Reports { get; set; }

        public DbSet<RollerAlarmRecord> RollerAlarmRecords { get; set; }

        public DbSet<RollerAlarmSetting> RollerAlarmSettings { get; set; }

        public DbSet<AlarmRecord> AlarmRecords { get; set; }

        public DbSet<AlarmSetting> AlarmSettings { get; set; }

        public RollerDbContext(DbContextOptions<RollerDbContext> options) : base(options)
        {
        }

        /// <summary>
        /// Each table is named RollerDbProperties.DbTablePrefix and the entity's name, in
        /// RollerDbProperties.DbSchema. The two entities without an Id are keyed as their GetKeys say.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder builder)
        {
            base.OnModelCreating(builder);

            // Keyed by VehicleId alone, so the table holds at most one row per vehicle.
            builder.Entity<RollerVehicleWorkOrder>().HasKey(x => x.VehicleId);
            // Composite key: a vehicle can appear at most once per work order, though it may be on
            // several work orders.
            builder.Entity<RollerWorkOrderVehicle>().HasKey(x => new { x.WorkOrderId, x.VehicleId });

            // Runs over every entity type in the model, so an entity added to the context later
            // gets the prefix and schema with no further code.
            foreach (var entityType in builder.Model.GetEntityTypes())
            {
                // The CLR class name is used, not the DbSet property name, so renaming a class
                // renames its table.
                entityType.SetTableName(RollerDbProperties.DbTablePrefix + entityType.ClrType.Name);
                entityType.SetSchema(RollerDbProperties.DbSchema);
            }
        }
    }
}
