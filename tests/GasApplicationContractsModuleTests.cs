/*
 * Checks the Gas contracts module in a running ABP application: the Gas feature group holds a
 * single toggle that is off by default, the Gas permissions follow that feature's value, and every
 * display name is found in GasResource. Start builds and initializes an application, optionally
 * with extra registrations, and GasGroup picks the Gas permission group out of the definition
 * manager. The tests switch the feature by writing to the singleton InMemoryFeatureStore after
 * startup, which works because the checker reads the store on every call.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.SimpleStateChecking;
using Volo.Abp.Validation.StringValues;
using Xunit;
using Zalvotia.Ics.Gas.Features;
using Zalvotia.Ics.Gas.Permissions;

namespace Zalvotia.Ics.Gas.Tests;

public class GasApplicationContractsModuleTests
{
    /// <summary>
    /// addServices runs before Initialize because registrations must be in the collection before
    /// the service provider is built; the last test uses it to add one more permission provider.
    /// </summary>
    private static IAbpApplicationWithInternalServiceProvider Start(Action<IServiceCollection> addServices = null)
    {
        var application = AbpApplicationFactory.Create<GasApplicationContractsModule>();
        addServices?.Invoke(application.Services);
        application.Initialize();
        return application;
    }

    private static PermissionGroupDefinition GasGroup(IAbpApplication application)
    {
        return application.ServiceProvider.GetRequiredService<PermissionDefinitionManager>().GetGroups()
            .Single(group => group.Name == GasPermissions.GroupName);
    }

    [Fact]
    public async Task Every_gas_permission_is_enabled_only_while_the_module_feature_is_on()
    {
        using var application = Start();
        // The list is flattened with each parent before its children, so nested permissions are
        // checked as well as top-level ones.
        var permissions = GasGroup(application).GetPermissionsWithChildren();
        // GroupName is dropped from GetAll's names because the group is not itself a permission;
        // sorting both sides makes the comparison ignore order.
        Assert.Equal(GasPermissions.GetAll().Where(name => name != GasPermissions.GroupName).OrderBy(name => name),
            permissions.Select(permission => permission.Name).OrderBy(name => name));

        var stateCheckerManager = application.ServiceProvider.GetRequiredService<ISimpleStateCheckerManager<PermissionDefinition>>();
        foreach (var permission in permissions)
        {
            // With nothing in the store, the feature's default "False" applies, so every
            // permission must report disabled.
            Assert.False(await stateCheckerManager.IsEnabledAsync(permission), permission.Name);
        }

        // The store is a singleton read on each check, so this write takes effect at once without
        // restarting the application.
        application.ServiceProvider.GetRequiredService<InMemoryFeatureStore>().Values[GasFeatures.EnableModule] = "true";
        foreach (var permission in permissions)
        {
            Assert.True(await stateCheckerManager.IsEnabledAsync(permission), permission.Name);
        }
    }

    [Fact]
    public void The_module_feature_is_a_toggle_that_defaults_to_off()
    {
        using var application = Start();
        // Single also asserts that exactly one feature group exists and that it holds exactly one
        // feature.
        var group = application.ServiceProvider.GetRequiredService<FeatureDefinitionManager>().GetGroups().Single();
        var feature = group.Features.Single();

        Assert.Equal(GasFeatures.GroupName, group.Name);
        Assert.Equal(GasFeatures.EnableModule, feature.Name);
        Assert.Equal("False", feature.DefaultValue);
        Assert.IsType<ToggleStringValueType>(feature.ValueType);
        // GetAll returns the group name "Ics.Gas" as well as the feature name.
        Assert.Equal(new[] { "Ics.Gas", "Ics.Gas.EnableModule" }, GasFeatures.GetAll().OrderBy(name => name));
    }

    [Fact]
    public void Every_display_name_resolves_in_GasResource()
    {
        using var application = Start();
        var localizerFactory = application.ServiceProvider.GetRequiredService<IStringLocalizerFactory>();
        var featureDefinitionManager = application.ServiceProvider.GetRequiredService<FeatureDefinitionManager>();
        var feature = featureDefinitionManager.Get(GasFeatures.EnableModule);
        var permissionGroup = GasGroup(application);
        var displayNames = featureDefinitionManager.GetGroups().Select(group => group.DisplayName)
            .Concat(new[] { feature.DisplayName, feature.Description, permissionGroup.DisplayName })
            .Concat(permissionGroup.GetPermissionsWithChildren().Select(permission => permission.DisplayName));

        foreach (var displayName in displayNames)
        {
            // ResourceNotFound is true when GasResource has no entry for the name; passing
            // displayName.Name as the message names the missing key.
            Assert.False(displayName.Localize(localizerFactory).ResourceNotFound, displayName.Name);
        }
    }

    [Fact]
    public async Task A_permission_that_another_provider_adds_to_the_gas_group_is_gated_too()
    {
        // The manager receives every registered IPermissionDefinitionProvider, so this one runs
        // alongside the module's own.
        using var application = Start(services => services.AddTransient<IPermissionDefinitionProvider, OtherPermissionDefinitionProvider>());
        var permission = application.ServiceProvider.GetRequiredService<PermissionDefinitionManager>().Get(OtherPermissionDefinitionProvider.PermissionName);

        // The manager runs every Define before any PostDefine, so only a checker attached in
        // PostDefine can reach a permission that another provider defines.
        Assert.Single(permission.StateCheckers.OfType<GasEnableSimpleStateChecker>());
        Assert.False(await application.ServiceProvider.GetRequiredService<ISimpleStateCheckerManager<PermissionDefinition>>().IsEnabledAsync(permission));
    }

    private class OtherPermissionDefinitionProvider : PermissionDefinitionProvider
    {
        public const string PermissionName = GasPermissions.GroupName + ".Other";

        public override void Define(IPermissionDefinitionContext context)
        {
            // GetGroup throws AbpException unless a provider whose Define ran earlier has already
            // added the Gas group.
            context.GetGroup(GasPermissions.GroupName).AddPermission(PermissionName);
        }
    }
}
