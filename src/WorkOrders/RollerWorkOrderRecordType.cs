namespace Zalvotia.Ics.Roller.WorkOrders
{
    /// <summary>
    /// 记录类型: which kind of device a record comes from.
    /// </summary>
    public enum RollerWorkOrderRecordType
    {
        Default
    }
}
