/*
 * Defines the Gas permission tree: four top-level permissions, two of which get Create, Update and
 * Delete children, all allowed on both host and tenant sides. ABP runs Define for the providers
 * before PostDefine, so the group looked up there already holds every permission added below, and
 * PostDefine attaches the feature-based state checker to each of them.
 */
using Zalvotia.Ics.Gas.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Gas.Permissions
{
    public class GasPermissionDefinitionProvider : PermissionDefinitionProvider
    {
        public override void PostDefine(IPermissionDefinitionContext context)
        {
            var gasPermissionGroup = context.GetGroup(GasPermissions.GroupName);

            // 树化授权状态判断器
            var enableChecker = new GasEnableSimpleStateChecker();
            // GetPermissionsWithChildren flattens the tree, so children such as
            // "Gas.GasClient.Create" get the checker too, not only the four roots.
            var allGasPermissions = gasPermissionGroup.GetPermissionsWithChildren();
            foreach (var permission in allGasPermissions)
            {
                // The checker keeps no fields, so one instance serves every permission.
                permission.StateCheckers.Add(enableChecker);
            }
        }

        public override void Define(IPermissionDefinitionContext context)
        {
            var myGroup = context.AddGroup(GasPermissions.GroupName, L("Permission:Gas"));

            /*  气体客户端管理 */
            var gasClientPermission = myGroup.AddPermission(GasPermissions.GasClient.Default, L("Permission:GasClient"), MultiTenancySides.Both);
            // Child names are the parent's Default plus a suffix, so this registers
            // "Gas.GasClient.Create" under "Gas.GasClient".
            gasClientPermission.AddChild(GasPermissions.GasClient.Create, L("Permission:Create"), MultiTenancySides.Both);
            gasClientPermission.AddChild(GasPermissions.GasClient.Update, L("Permission:Update"), MultiTenancySides.Both);
            gasClientPermission.AddChild(GasPermissions.GasClient.Delete, L("Permission:Delete"), MultiTenancySides.Both);

            /*  气体客户端历史记录 */
            myGroup.AddPermission(GasPermissions.GasRecord.Default, L("Permission:GasRecord"), MultiTenancySides.Both);

            /*  气体客户端报警设置 */
            var gasAlarmSettingPermission = myGroup.AddPermission(GasPermissions.GasClientAlarmSetting.Default, L("Permission:GasClientAlarmSetting"), MultiTenancySides.Both);
            gasAlarmSettingPermission.AddChild(GasPermissions.GasClientAlarmSetting.Create, L("Permission:Create"), MultiTenancySides.Both);
            gasAlarmSettingPermission.AddChild(GasPermissions.GasClientAlarmSetting.Update, L("Permission:Update"), MultiTenancySides.Both);
            gasAlarmSettingPermission.AddChild(GasPermissions.GasClientAlarmSetting.Delete, L("Permission:Delete"), MultiTenancySides.Both);

            /*  气体报警历史记录 */
            myGroup.AddPermission(GasPermissions.GasAlertRecord.Default, L("Permission:GasAlertRecord"), MultiTenancySides.Both);
        }

        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<GasResource>(name);
        }
    }
}
