// Runs the Gas module in ABP's own host, as an application that loads it would. The optional
// argument is the value of the module feature, as a host's feature management would store it for
// a tenant; without one the feature keeps its default and the module is off.
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.SimpleStateChecking;
using Zalvotia.Ics.Gas;
using Zalvotia.Ics.Gas.Features;
using Zalvotia.Ics.Gas.Permissions;

// ServiceProvider is read only after Initialize; every service below comes from the provider built
// there.
using var application = AbpApplicationFactory.Create<GasApplicationContractsModule>();
application.Initialize();
var services = application.ServiceProvider;
var localizerFactory = services.GetRequiredService<IStringLocalizerFactory>();
var stateCheckerManager = services.GetRequiredService<ISimpleStateCheckerManager<PermissionDefinition>>();
try
{
    if (args.Length > 0)
    {
        // The text is stored as given and parsed by bool.TryParse on each check, so "true" or
        // "FALSE" work, while "yes" makes IsEnabledAsync throw an AbpException, which the catch
        // below prints before setting exit code 1.
        services.GetRequiredService<InMemoryFeatureStore>().Values[GasFeatures.EnableModule] = args[0];
    }

    var featureChecker = services.GetRequiredService<IFeatureChecker>();
    // The first GetGroups call runs every feature provider's Define, so the group list is complete
    // only from here on.
    foreach (var featureGroup in services.GetRequiredService<FeatureDefinitionManager>().GetGroups())
    {
        Console.WriteLine($"Feature group {featureGroup.Name}: {featureGroup.DisplayName.Localize(localizerFactory)}");
        foreach (var feature in featureGroup.Features)
        {
            Console.WriteLine($"  {feature.Name}: {feature.DisplayName.Localize(localizerFactory)} ({feature.Description.Localize(localizerFactory)}), " +
                $"default {feature.DefaultValue}, enabled: {await featureChecker.IsEnabledAsync(feature.Name)}");
        }
    }

    // Single needs exactly one group with this name; otherwise it throws
    // InvalidOperationException, which the AbpException handler below does not catch.
    var permissionGroup = services.GetRequiredService<PermissionDefinitionManager>().GetGroups()
        .Single(group => group.Name == GasPermissions.GroupName);
    Console.WriteLine($"Permission group {permissionGroup.Name}: {permissionGroup.DisplayName.Localize(localizerFactory)}");
    foreach (var permission in permissionGroup.Permissions)
    {
        // Permissions holds only top-level permissions, and PrintAsync walks their children
        // itself.
        await PrintAsync(permission, "  ");
    }
}
catch (AbpException exception)
{
    Console.Error.WriteLine(exception.Message);
    Environment.ExitCode = 1;
}
finally
{
    // Shutdown sits in finally so modules shut down even after a failed check; the using then
    // disposes the application.
    application.Shutdown();
}

async Task PrintAsync(PermissionDefinition permission, string indent)
{
    Console.WriteLine($"{indent}{permission.Name}: {permission.DisplayName.Localize(localizerFactory)}, enabled: {await stateCheckerManager.IsEnabledAsync(permission)}");
    foreach (var child in permission.Children)
    {
        // Each level of children is indented two more spaces: a child of a top-level permission
        // gets four.
        await PrintAsync(child, indent + "  ");
    }
}
