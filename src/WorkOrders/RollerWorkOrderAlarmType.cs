namespace Zalvotia.Ics.Roller.WorkOrders
{
    /// <summary>
    /// 报警类型
    /// </summary>
    public enum RollerWorkOrderAlarmType
    {
    }
}
