/*
 * Travel directions; Left and Right also mark the two road halves.
 */
namespace Zalvotia.Ics.Roller.Enums
{
    /// <summary>
    /// 行进方向
    /// </summary>
    public enum RollerDirection
    {
        Down = 1,
        Up = 2,
        Left = 3,
        Right = 4
    }
}
