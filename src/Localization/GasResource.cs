namespace Zalvotia.Ics.Gas.Localization
{
    /// <summary>
    /// The texts of the Gas module, in GasResource.resx beside this class.
    /// </summary>
    public class GasResource
    {

    }
}
