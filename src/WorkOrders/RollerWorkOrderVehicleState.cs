namespace Zalvotia.Ics.Roller.WorkOrders
{
    /// <summary>
    /// State of a work order and of a vehicle on it.
    /// </summary>
    public enum RollerWorkOrderVehicleState
    {
    }
}
