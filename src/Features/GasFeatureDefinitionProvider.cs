/*
 * Registers the module's feature group and its single toggle feature, which is off by default; the
 * permission state checker reads this feature to decide whether Gas permissions are usable.
 */
using Zalvotia.Ics.Gas.Localization;
using Volo.Abp.Features;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace Zalvotia.Ics.Gas.Features
{
    public class GasFeatureDefinitionProvider : FeatureDefinitionProvider
    {
        public override void Define(IFeatureDefinitionContext context)
        {
            var gasFeatureGroup = context.AddGroup(GasFeatures.GroupName, L("Gas"));
            // false.ToString() gives "False", which ToggleStringValueType reads as off, so every
            // tenant starts with the module disabled.
            gasFeatureGroup.AddFeature(GasFeatures.EnableModule, false.ToString(), L("Feature:EnableModule"), L("Feature:EnableModuleDescription"), new ToggleStringValueType(), true);
        }

        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<GasResource>(name);
        }
    }
}
