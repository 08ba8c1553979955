/*
 * Decides whether a permission is enabled by asking the feature checker, resolved from the
 * context's service provider, for EnableModule; a permission carrying this checker is disabled
 * whenever that feature is off.
 */
using Zalvotia.Ics.Gas.Features;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.MultiTenancy;
using Volo.Abp.SimpleStateChecking;

namespace Zalvotia.Ics.Gas.Permissions
{
    public class GasEnableSimpleStateChecker : ISimpleStateChecker<PermissionDefinition>
    {
        public async Task<bool> IsEnabledAsync(SimpleStateCheckerContext<PermissionDefinition> context)
        {
            var featureChecker = context.ServiceProvider.GetRequiredService<IFeatureChecker>();

            return await featureChecker.IsEnabledAsync(GasFeatures.EnableModule);
        }
    }
}
