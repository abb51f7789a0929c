namespace Zalvotia.Ics.Roller.Enums
{
    /// <summary>
    /// Tenant-level operating mode, stored by the Zalvotia.Ics.Roller.Mode setting as its integer text.
    /// </summary>
    public enum RollerMode
    {
        Gongju
    }
}
