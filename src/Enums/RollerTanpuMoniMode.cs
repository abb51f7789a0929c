namespace Zalvotia.Ics.Roller.Enums
{
    /// <summary>
    /// 探路模式
    /// </summary>
    public enum RollerTanpuMoniMode
    {
        Off
    }
}
