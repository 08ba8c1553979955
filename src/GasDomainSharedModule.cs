using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Gas
{
    /// <summary>
    /// Holds GasResource; Volo.Abp.Core already adds the localization that finds it by type.
    /// </summary>
    public class GasDomainSharedModule : AbpModule
    {

    }
}
