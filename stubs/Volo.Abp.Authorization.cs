// Stand-in for the packages Volo.Abp.Authorization and Volo.Abp.Authorization.Abstractions, which no
// registry here serves: permission definitions, their providers and the manager that runs them.
// Whether a permission is enabled is asked of Volo.Abp.Core's ISimpleStateCheckerManager.
using System;
using System.Collections.Generic;
using System.Linq;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.MultiTenancy;
using Volo.Abp.SimpleStateChecking;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
    }
}

namespace Volo.Abp.Authorization.Permissions
{
    public interface IPermissionDefinitionProvider
    {
        void Define(IPermissionDefinitionContext context);

        void PostDefine(IPermissionDefinitionContext context);
    }

    public abstract class PermissionDefinitionProvider : IPermissionDefinitionProvider, ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);

        public virtual void PostDefine(IPermissionDefinitionContext context)
        {
        }
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName = null);

        /// <summary>
        /// Throws for a group that no provider has added.
        /// </summary>
        PermissionGroupDefinition GetGroup(string name);
    }

    public class PermissionGroupDefinition
    {
        public string Name { get; }

        public LocalizableString DisplayName { get; }

        public List<PermissionDefinition> Permissions { get; } = new();

        public PermissionGroupDefinition(string name, LocalizableString displayName)
        {
            Name = name;
            DisplayName = displayName;
        }

        public PermissionDefinition AddPermission(string name, LocalizableString displayName = null,
            MultiTenancySides multiTenancySide = MultiTenancySides.Both)
        {
            var permission = new PermissionDefinition(name, displayName, multiTenancySide);
            Permissions.Add(permission);
            return permission;
        }

        public List<PermissionDefinition> GetPermissionsWithChildren()
        {
            var all = new List<PermissionDefinition>();
            Permissions.ForEach(permission => permission.AddWithChildrenTo(all));
            return all;
        }
    }

    public class PermissionDefinition : IHasSimpleStateCheckers<PermissionDefinition>
    {
        public string Name { get; }

        public LocalizableString DisplayName { get; }

        public MultiTenancySides MultiTenancySide { get; }

        public List<PermissionDefinition> Children { get; } = new();

        public List<ISimpleStateChecker<PermissionDefinition>> StateCheckers { get; } = new();

        public PermissionDefinition(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
        {
            Name = name;
            DisplayName = displayName;
            MultiTenancySide = multiTenancySide;
        }

        public PermissionDefinition AddChild(string name, LocalizableString displayName = null,
            MultiTenancySides multiTenancySide = MultiTenancySides.Both)
        {
            // The child gets no Parent link in this stub, unlike ABP's AddChild, which sets the
            // child's Parent to this permission.
            var child = new PermissionDefinition(name, displayName, multiTenancySide);
            Children.Add(child);
            return child;
        }

        internal void AddWithChildrenTo(List<PermissionDefinition> all)
        {
            all.Add(this);
            Children.ForEach(child => child.AddWithChildrenTo(all));
        }
    }

    /// <summary>
    /// Runs every provider's Define and only then every provider's PostDefine, once, on first use.
    /// </summary>
    public class PermissionDefinitionManager : IPermissionDefinitionContext, ISingletonDependency
    {
        private readonly Dictionary<string, PermissionGroupDefinition> _groups = new();
        private readonly Lazy<List<PermissionGroupDefinition>> _definedGroups;

        public PermissionDefinitionManager(IEnumerable<IPermissionDefinitionProvider> providers)
        {
            _definedGroups = new Lazy<List<PermissionGroupDefinition>>(() =>
            {
                var providerList = providers.ToList();
                providerList.ForEach(provider => provider.Define(this));
                providerList.ForEach(provider => provider.PostDefine(this));
                return _groups.Values.ToList();
            });
        }

        public IReadOnlyList<PermissionGroupDefinition> GetGroups()
        {
            return _definedGroups.Value;
        }

        public PermissionDefinition Get(string name)
        {
            // Names may repeat here, and the first match in group order, parents before their
            // children, wins; ABP rejects a duplicate permission name with an AbpException.
            return GetGroups().SelectMany(group => group.GetPermissionsWithChildren()).FirstOrDefault(permission => permission.Name == name)
                ?? throw new AbpException($"Undefined permission: {name}");
        }

        PermissionGroupDefinition IPermissionDefinitionContext.AddGroup(string name, LocalizableString displayName)
        {
            var group = new PermissionGroupDefinition(name, displayName);
            // A second group with the same name throws ArgumentException from the dictionary here;
            // ABP's context throws AbpException for a group name that already exists.
            _groups.Add(name, group);
            return group;
        }

        PermissionGroupDefinition IPermissionDefinitionContext.GetGroup(string name)
        {
            return _groups.GetValueOrDefault(name) ?? throw new AbpException($"Undefined permission group: {name}");
        }
    }
}
