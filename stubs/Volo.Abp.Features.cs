// Stand-in for the package Volo.Abp.Features, which no registry here serves: feature definitions,
// their providers, and a checker that reads a value from an in-memory store that the host sets
// (in place of ABP's feature management), else the feature's default.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.Validation.StringValues;

namespace Volo.Abp.Features;

public class AbpFeaturesModule : AbpModule
{
}

public interface IFeatureDefinitionProvider
{
    void Define(IFeatureDefinitionContext context);
}

public abstract class FeatureDefinitionProvider : IFeatureDefinitionProvider, ITransientDependency
{
    public abstract void Define(IFeatureDefinitionContext context);
}

public interface IFeatureDefinitionContext
{
    FeatureGroupDefinition AddGroup(string name, LocalizableString displayName = null);
}

public class FeatureGroupDefinition
{
    public string Name { get; }

    public LocalizableString DisplayName { get; }

    public List<FeatureDefinition> Features { get; } = new();

    public FeatureGroupDefinition(string name, LocalizableString displayName)
    {
        Name = name;
        DisplayName = displayName;
    }

    public FeatureDefinition AddFeature(string name, string defaultValue = null, LocalizableString displayName = null,
        LocalizableString description = null, ToggleStringValueType valueType = null, bool isVisibleToClients = true)
    {
        var feature = new FeatureDefinition(name, defaultValue, displayName, description, valueType, isVisibleToClients);
        Features.Add(feature);
        return feature;
    }
}

public class FeatureDefinition
{
    public string Name { get; }

    public string DefaultValue { get; }

    public LocalizableString DisplayName { get; }

    public LocalizableString Description { get; }

    public ToggleStringValueType ValueType { get; }

    public bool IsVisibleToClients { get; }

    public FeatureDefinition(string name, string defaultValue, LocalizableString displayName,
        LocalizableString description, ToggleStringValueType valueType, bool isVisibleToClients)
    {
        Name = name;
        DefaultValue = defaultValue;
        DisplayName = displayName;
        Description = description;
        ValueType = valueType;
        IsVisibleToClients = isVisibleToClients;
    }
}

/// <summary>
/// Runs every provider's Define once, on first use.
/// </summary>
public class FeatureDefinitionManager : IFeatureDefinitionContext, ISingletonDependency
{
    private readonly Dictionary<string, FeatureGroupDefinition> _groups = new();
    private readonly Lazy<List<FeatureGroupDefinition>> _definedGroups;

    public FeatureDefinitionManager(IEnumerable<IFeatureDefinitionProvider> providers)
    {
        _definedGroups = new Lazy<List<FeatureGroupDefinition>>(() =>
        {
            providers.ToList().ForEach(provider => provider.Define(this));
            return _groups.Values.ToList();
        });
    }

    public IReadOnlyList<FeatureGroupDefinition> GetGroups()
    {
        return _definedGroups.Value;
    }

    public FeatureDefinition Get(string name)
    {
        return GetGroups().SelectMany(group => group.Features).FirstOrDefault(feature => feature.Name == name)
            ?? throw new AbpException($"Undefined feature: {name}");
    }

    FeatureGroupDefinition IFeatureDefinitionContext.AddGroup(string name, LocalizableString displayName)
    {
        var group = new FeatureGroupDefinition(name, displayName);
        // A repeated group name throws ArgumentException from the dictionary here, while ABP's
        // context throws AbpException for a group name that already exists.
        _groups.Add(name, group);
        return group;
    }
}

/// <summary>
/// The feature values that the host sets, by feature name.
/// </summary>
public class InMemoryFeatureStore : ISingletonDependency
{
    public Dictionary<string, string> Values { get; } = new();
}

public interface IFeatureChecker
{
    Task<bool> IsEnabledAsync(string name);
}

public class FeatureChecker : IFeatureChecker, ITransientDependency
{
    private readonly FeatureDefinitionManager _featureDefinitionManager;
    private readonly InMemoryFeatureStore _featureStore;

    public FeatureChecker(FeatureDefinitionManager featureDefinitionManager, InMemoryFeatureStore featureStore)
    {
        _featureDefinitionManager = featureDefinitionManager;
        _featureStore = featureStore;
    }

    public Task<bool> IsEnabledAsync(string name)
    {
        var feature = _featureDefinitionManager.Get(name);
        var value = _featureStore.Values.GetValueOrDefault(name, feature.DefaultValue);
        // A missing or empty value fails TryParse and throws here; ABP's FeatureChecker returns
        // false for a null or empty value and throws only for other text that is not a boolean.
        if (!bool.TryParse(value, out var isEnabled))
        {
            throw new AbpException($"The value '{value}' of the feature {name} is neither true nor false.");
        }

        return Task.FromResult(isEnabled);
    }
}
