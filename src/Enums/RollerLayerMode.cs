namespace Zalvotia.Ics.Roller.Enums
{
    /// <summary>
    /// 分层模式
    /// </summary>
    public enum RollerLayerMode
    {
    }
}
