namespace Zalvotia.Ics.Gas.Enums
{
    /// <summary>
    /// 气体数据类型
    /// </summary>
    public enum GasDataType
    {
        /// <summary>
        /// 乙炔
        /// </summary>
        Acetylene
    }
}
