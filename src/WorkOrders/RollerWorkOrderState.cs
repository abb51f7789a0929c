namespace Zalvotia.Ics.Roller.WorkOrders
{
    /// <summary>
    /// A vehicle's own scheduling state.
    /// </summary>
    public enum RollerWorkOrderState
    {
    }
}
