using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gas.Clients.Dtos
{
    /// <summary>
    /// 客户端报警设置
    /// </summary>
    [Serializable]
    public class GasClientAlarmSettingDto : FullAuditedEntityDto<Guid>
    {
        /// <summary>
        /// 名称, 仅描述作用
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Keep these fields in step with CreateUpdateGasClientAlarmSettingDto so values read out
        /// can be sent back unchanged.
        /// </summary>
        public double MaxAcetylene { get; set; }

        /// <summary>
        /// The unit of Interval is not fixed in this contract.
        /// </summary>
        public int Interval { get; set; }

        /// <summary>
        /// 对应的消息组id
        /// </summary>
        public Guid? MessageGroupId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
