namespace Zalvotia.Ics.Roller.Enums
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum RollerDeviceType
    {
        PressMainMachine
    }
}
