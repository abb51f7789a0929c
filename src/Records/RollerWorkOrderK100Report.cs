/*
 * Holds one report row for a work order, identified by layer, integer pile K and direction. It
 * combines four groups of figures, each with start and end times, a temperature and a speed; three
 * of the groups also carry a count. ReportTime and IsQualified close the row. The constructor only
 * copies its arguments, so whatever decides IsQualified happens in the caller.
 */
using System;
using Zalvotia.Ics.Roller.Enums;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Roller.Records
{
    public class RollerWorkOrderK100Report : Entity<Guid>
    {
        public Guid WorkOrderId { get; set; }

        public RollerLayerIndex LayerIndex { get; set; }

        /// <summary>
        /// K is an int here, while the raw records store K as a double, so this report works only
        /// at whole-pile positions.
        /// </summary>
        public int K { get; set; }

        public RollerDirection Direction { get; set; }

        #region 碾压：压路机

        /// <summary>
        /// Unlike the three groups below, the T group has no count field, so the constructor takes
        /// one fewer argument for it.
        /// </summary>
        public DateTime StartTimeT { get; set; }

        public DateTime EndTimeT { get; set; }

        public double TemperatureT { get; set; }

        public double SpeedT { get; set; }

        #endregion

        #region 计量：沥青搅拌站

        public DateTime StartTimeCY { get; set; }

        public DateTime EndTimeCY { get; set; }

        public int CountCY { get; set; }

        public double TemperatureCY { get; set; }

        public double SpeedCY { get; set; }

        #endregion

        #region 风卸：摊铺机

        public DateTime StartTimeFY { get; set; }

        public DateTime EndTimeFY { get; set; }

        public int CountFY { get; set; }

        public double TemperatureFY { get; set; }

        public double SpeedFY { get; set; }

        #endregion

        #region 运输：运料车

        public DateTime StartTimeZY { get; set; }

        public DateTime EndTimeZY { get; set; }

        public int CountZY { get; set; }

        public double TemperatureZY { get; set; }

        public double SpeedZY { get; set; }

        #endregion

        /// <summary>
        /// ReportTime is separate from every group's start and end times; nothing here checks that
        /// any start time precedes its end time.
        /// </summary>
        public DateTime ReportTime { get; set; }

        public bool IsQualified { get; set; }

        protected RollerWorkOrderK100Report()
        {
        }

        /// <summary>
        /// Arguments follow the field order group by group (T, CY, FY, ZY): start, end, count where
        /// present, temperature, speed. Swapping any of the many same-typed DateTime or double
        /// parameters still compiles.
        /// </summary>
        public RollerWorkOrderK100Report(Guid id, Guid workOrderId, RollerLayerIndex layerIndex, int k, RollerDirection direction, DateTime startTimeT, DateTime endTimeT, double temperatureT, double speedT, DateTime startTimeCY, DateTime endTimeCY, int countCY, double temperatureCY, double speedCY, DateTime startTimeFY, DateTime endTimeFY, int countFY, double temperatureFY, double speedFY, DateTime startTimeZY, DateTime endTimeZY, int countZY, double temperatureZY, double speedZY, DateTime reportTime, bool isQualified) : base(id)
        {
            WorkOrderId = workOrderId;
            LayerIndex = layerIndex;
            K = k;
            Direction = direction;
            StartTimeT = startTimeT;
            EndTimeT = endTimeT;
            TemperatureT = temperatureT;
            SpeedT = speedT;
            StartTimeCY = startTimeCY;
            EndTimeCY = endTimeCY;
            CountCY = countCY;
            TemperatureCY = temperatureCY;
            SpeedCY = speedCY;
            StartTimeFY = startTimeFY;
            EndTimeFY = endTimeFY;
            CountFY = countFY;
            TemperatureFY = temperatureFY;
            SpeedFY = speedFY;
            StartTimeZY = startTimeZY;
            EndTimeZY = endTimeZY;
            CountZY = countZY;
            TemperatureZY = temperatureZY;
            SpeedZY = speedZY;
            ReportTime = reportTime;
            IsQualified = isQualified;
        }
    }
}
