using System;
using Zalvotia.Ics.Gas.Enums;

namespace Zalvotia.Ics.Gas.Records.Dtos
{
    /// <summary>
    /// 气体报警记录
    /// </summary>
    [Serializable]
    public class CreateGasAlarmRecordDto
    {
        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime RecordTime { get; set; }

        /// <summary>
        /// 客户端Id
        /// </summary>
        public Guid ClientId { get; set; }

        ///// <summary>
        ///// 模块设备四个字母代码，不用于查询，只用于记录
        ///// </summary>
        public string DeviceNo { get; set; }

        ///// <summary>
        ///// 气体数据类型
        ///// </summary>
        public GasDataType DataType { get; set; }

        /// <summary>
        /// 气体数据值
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// 值设置
        /// </summary>
        public double AlertValue { get; set; }
    }
}
