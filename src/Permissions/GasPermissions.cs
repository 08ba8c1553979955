/*
 * Holds permission-name constants nested by area, each built from GroupName so names read like
 * "Gas.GasClient.Update"; GetAll reflects over the class and its nested classes to return every
 * public constant, GroupName included.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.Gas.Permissions
{
    public class GasPermissions
    {
        public const string GroupName = "Gas";

        /// <summary>
        /// Default names the parent permission; Update, Create and Delete extend it and match the
        /// children added under it by the definition provider.
        /// </summary>
        public class GasClient
        {
            public const string Default = GroupName + ".GasClient";
            public const string Update = Default + ".Update";
            public const string Create = Default + ".Create";
            public const string Delete = Default + ".Delete";
        }


        public class GasRecord
        {
            public const string Default = GroupName + ".GasRecord";
        }

        public class GasClientAlarmSetting
        {
            public const string Default = GroupName + ".GasClientAlarmSetting";
            public const string Update = Default + ".Update";
            public const string Create = Default + ".Create";
            public const string Delete = Default + ".Delete";
        }

        public class GasAlertRecord
        {
            public const string Default = GroupName + ".GasAlertRecord";
        }

        public static string[] GetAll()
        {
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(GasPermissions));
        }
    }
}
