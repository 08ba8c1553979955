using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Gas.Clients.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Gas.Clients
{
    /// <summary>
    /// 客户端管理服务
    /// </summary>
    public interface IGasClientAppService : ICrudAppService<GasClientDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateGasClientDto, CreateUpdateGasClientDto>
    {
        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <returns></returns>
        Task<ListResultDto<GasClientDto>> GetAllListAsync();
    }
}
