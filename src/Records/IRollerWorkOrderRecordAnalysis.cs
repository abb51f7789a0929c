using System;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Records
{
    /// <summary>
    /// The columns that RollerWorkOrderRecordAnalysis and RollerWorkOrderRecordAnalysisOne share, so
    /// that one piece of counting code serves both tables.
    /// </summary>
    public interface IRollerWorkOrderRecordAnalysis
    {
        Guid WorkOrderId { get; }

        Guid RoadId { get; }

        int K { get; }

        RollerDirection Direction { get; }

        RollerWorkOrderRecordType RecordType { get; }

        RollerLayerIndex LayerIndex { get; }

        int Count { get; set; }

        double Temperature { get; set; }

        double Speed { get; set; }

        DateTime StartTime { get; set; }

        DateTime EndTime { get; set; }
    }
}
