namespace Zalvotia.Ics.Roller.Bases
{
    /// <summary>
    /// The vehicle category a model belongs to.
    /// </summary>
    public enum EngineeringVehicleTypeEnum
    {
    }
}
