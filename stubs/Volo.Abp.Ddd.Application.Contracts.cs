// Stand-in for the package Volo.Abp.Ddd.Application.Contracts, which no registry here serves:
// only the DTO bases, service contracts and module that this project uses.
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule
    {
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    /// <summary>
    /// Empty in this stub; ABP's adds creation, modification and deletion audit properties.
    /// </summary>
    public class FullAuditedEntityDto<TKey> : EntityDto<TKey>
    {
    }

    /// <summary>
    /// Empty here; ABP's carries Sorting, SkipCount and MaxResultCount.
    /// </summary>
    public class PagedAndSortedResultRequestDto
    {
    }

    public class ListResultDto<T>
    {
        public IReadOnlyList<T> Items { get; set; } = new List<T>();
    }

    public class PagedResultDto<T> : ListResultDto<T>
    {
        public long TotalCount { get; set; }
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IReadOnlyAppService<TDto, in TKey, in TGetListInput>
    {
        Task<TDto> GetAsync(TKey id);

        Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input);
    }

    public interface ICrudAppService<TDto, in TKey, in TGetListInput, in TCreateInput, in TUpdateInput>
        : IReadOnlyAppService<TDto, TKey, TGetListInput>
    {
        Task<TDto> CreateAsync(TCreateInput input);

        Task<TDto> UpdateAsync(TKey id, TUpdateInput input);

        Task DeleteAsync(TKey id);
    }
}
