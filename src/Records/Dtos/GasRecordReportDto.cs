using Zalvotia.Ics.Gas.Enums;
using System;
using System.Collections.Generic;

namespace Zalvotia.Ics.Gas.Records.Dtos
{
    /// <summary>
    /// 报表数据
    /// </summary>
    [Serializable]
    public class GasRecordReportDto
    {
        /// <summary>
        /// 气体数据类型
        /// </summary>
        public GasDataType Type { get; set; }

        /// <summary>
        /// 数据列表
        /// </summary>
        public List<GasRecordReportItemDto> Items { get; set; }
    }
}
