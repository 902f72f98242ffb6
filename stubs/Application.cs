// Stand-in for Volo.Abp.Ddd.Application(.Contracts) (not served here): DTO bases and the app-service markers.
using System.Collections.Generic;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Application.Dtos
{
    public class EntityDto<TKey>
    {
        public TKey Id { get; set; }
    }

    public class ListResultDto<T>
    {
        public ListResultDto()
        {
        }

        public ListResultDto(IReadOnlyList<T> items)
        {
            Items = items;
        }

        /// <summary>
        /// Items stays null when unset here; ABP's getter returns an empty list.
        /// </summary>
        public IReadOnlyList<T> Items { get; set; }
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService
    {
    }

    public abstract class ApplicationService : IApplicationService, ITransientDependency
    {
    }
}
