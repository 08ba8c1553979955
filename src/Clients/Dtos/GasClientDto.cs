using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gas.Clients.Dtos
{
    /// <summary>
    /// 保存测试客户端请求
    /// </summary>
    [Serializable]
    public class GasClientDto : FullAuditedEntityDto<Guid>
    {
        /// <summary>
        /// 客户端代码, 在客户端数据中使用
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 客户端名称, 显示使用的名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 预警设置
        /// </summary>
        public Guid? AlarmSettingId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
