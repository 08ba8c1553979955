using System;

namespace Zalvotia.Ics.Gas.Records.Dtos
{
    /// <summary>
    /// 报表数据项
    /// </summary>
    [Serializable]
    public class GasRecordReportItemDto
    {
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// 数值
        /// </summary>
        public double Value { get; set; }
    }
}
