using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gas.Clients.Dtos
{
    /// <summary>
    /// 客户端报警设置
    /// </summary>
    [Serializable]
    public class CreateUpdateGasClientAlarmSettingDto
    {
        /// <summary>
        /// 名称, 仅描述作用
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Same fields as GasClientAlarmSettingDto. A field added to one and not the other will not
        /// carry across when creating or updating a setting.
        /// </summary>
        public double MaxAcetylene { get; set; }

        /// <summary>
        /// No unit is fixed in this contract, so the client and the server must agree on what
        /// Interval counts.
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
