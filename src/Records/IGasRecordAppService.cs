using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Gas.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Gas.Records
{
    /// <summary>
    /// 气体记录服务
    /// </summary>
    public interface IGasRecordAppService : IReadOnlyAppService<GasRecordDto, Guid, GasRecordRequestDto>
    {
        /// <summary>
        /// 获取按天的报表数据
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        Task<ListResultDto<GasRecordReportDto>> GetDayReportListAsync(GasRecordReportRequestDto input);
    }
}
