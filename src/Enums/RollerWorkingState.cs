namespace Zalvotia.Ics.Roller.Enums
{
    /// <summary>
    /// Whether a device is working.
    /// </summary>
    public enum RollerWorkingState
    {
        No
    }
}
