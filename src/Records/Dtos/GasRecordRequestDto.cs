using System;
using Zalvotia.Ics.Gas.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gas.Records.Dtos
{
    /// <summary>
    /// 查询气体记录请求
    /// </summary>
    public class GasRecordRequestDto : PagedAndSortedResultRequestDto
    {
        /// <summary>
        /// 客户端Id
        /// </summary>
        public Guid? ClientId { get; set; }

        ///// <summary>
        ///// 起始时间
        ///// </summary>
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// 终止时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        ///// <summary>
        ///// 类型
        ///// </summary>
        public GasDataType? DataType { get; set; }
    }
}
