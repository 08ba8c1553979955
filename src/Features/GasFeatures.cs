/*
 * Holds feature-name constants, giving "Ics.Gas.EnableModule"; GetAll returns every public
 * constant found by reflection, GroupName included.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.Gas.Features
{
    public class GasFeatures
    {
        public const string GroupName = "Ics.Gas";
        /// <summary>
        /// 是否启用本模块, 对接厂商监控系统后, 默认关闭, 禁止用户自行修改
        /// </summary>
        public const string EnableModule = GroupName + ".EnableModule";


        public static string[] GetAll()
        {
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(GasFeatures));
        }
    }
}
