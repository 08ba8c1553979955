using System;
using Zalvotia.Ics.Gas.Enums;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gas.Records.Etos;

/// <summary>
/// Marked serializable so the reading can travel as a published event; the Id comes from EntityDto,
/// and both time fields are plain DateTime with no offset recorded.
/// </summary>
[Serializable]
public class GasRecordEto : EntityDto<Guid>
{
    /// <summary>
    /// 服务器时间
    /// </summary>
    public DateTime ServerTime { get; set; }

    /// <summary>
    /// 采集时间
    /// </summary>
    public DateTime RecordTime { get; set; }

    /// <summary>
    /// 客户端ID
    /// </summary>
    public Guid ClientId { get; set; }

    /// <summary>
    /// 设备编号
    /// </summary>
    public string DeviceNo { get; set; }

    /// <summary>
    /// 数据类型，车速、发动机转速、水温，加速度，本地、电源、电池电压，动态角度
    /// </summary>
    public GasDataType DataType { get; set; }

    /// <summary>
    /// 设备数据
    /// </summary>
    public double Value { get; set; }
}
