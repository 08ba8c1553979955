using System;

namespace Zalvotia.Ics.Gas.Records.Dtos
{
    /// <summary>
    /// 获取报表数据请求
    /// </summary>
    public class GasRecordReportRequestDto
    {
        /// <summary>
        /// 客户端Id
        /// </summary>
        public Guid ClientId { get; set; }

        /// <summary>
        /// 起始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 终止时间
        /// </summary>
        public DateTime EndTime { get; set; }
    }
}
