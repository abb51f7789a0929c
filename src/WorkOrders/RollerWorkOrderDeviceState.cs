namespace Zalvotia.Ics.Roller.WorkOrders
{
    /// <summary>
    /// 设备状态
    /// </summary>
    public enum RollerWorkOrderDeviceState
    {
        Signed
    }
}
