namespace Zalvotia.Ics.Roller.Enums
{
    /// <summary>
    /// 层次索引
    /// </summary>
    public enum RollerLayerIndex
    {
        CenYang
    }
}
