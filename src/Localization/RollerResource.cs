namespace Zalvotia.Ics.Roller.Localization
{
    /// <summary>
    /// The module's localization resource; its texts are in RollerResource.resx beside it.
    /// </summary>
    public class RollerResource
    {
    }
}
