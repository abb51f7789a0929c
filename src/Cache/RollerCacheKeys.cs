/*
 * Builds the string keys under which the Roller repositories keep entries in the shared memory
 * cache. Each key is the Roller prefix, a kind name and the lookup's parts, joined by colons.
 * Because the kind name differs for each lookup, a device number or id used by two kinds still
 * gets two separate entries.
 */
using System;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Cache
{
    /// <summary>
    /// Names of the cache entries that the repositories keep, one for each cached lookup.
    /// </summary>
    public static class RollerCacheKeys
    {
        public static string WorkOrder(Guid id) => $"Roller:WorkOrder:{id}";

        public static string WorkOrderRoads(Guid workOrderId) => $"Roller:WorkOrderRoads:{workOrderId}";

        public static string WorkOrderDevice(string deviceNo) => $"Roller:WorkOrderDevice:{deviceNo}";

        public static string Vehicle(Guid id) => $"Roller:Vehicle:{id}";

        public static string VehicleByDeviceNo(string deviceNo) => $"Roller:VehicleByDeviceNo:{deviceNo}";

        public static string Road(Guid id) => $"Roller:Road:{id}";

        public static string RoadByDeviceNo(string deviceNo) => $"Roller:RoadByDeviceNo:{deviceNo}";

        /// <summary>
        /// Enum parts enter the key by member name, as in Roller:AlarmRecord:{deviceNo}:{member
        /// name}, so renaming a member changes the key.
        /// </summary>
        public static string AlarmRecord(string deviceNo, RollerWorkOrderAlarmType alarmType) => $"Roller:AlarmRecord:{deviceNo}:{alarmType}";

        public static string RollerAlarmRecord(string deviceNo, RollerWorkOrderAlarmType alarmType) => $"Roller:RollerAlarmRecord:{deviceNo}:{alarmType}";

        public static string AlarmSetting(Guid workOrderId, RollerWorkOrderRecordType recordType) => $"Roller:AlarmSetting:{workOrderId}:{recordType}";

        /// <summary>
        /// Both the layer and the record type are in the key, so each work order keeps one cached
        /// setting for each layer and record type pair.
        /// </summary>
        public static string RollerAlarmSetting(Guid workOrderId, RollerLayerIndex layerIndex, RollerWorkOrderRecordType recordType) => $"Roller:RollerAlarmSetting:{workOrderId}:{layerIndex}:{recordType}";

        public static string Record(string deviceNo) => $"Roller:Record:{deviceNo}";

        public static string WorkOrderRecord(string deviceNo) => $"Roller:WorkOrderRecord:{deviceNo}";
    }
}
