// Stand-in for Volo.Abp.Ddd.Domain (not served here): the entity base and the not-found error.
using System;

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey>
    {
        public TKey Id { get; set; }
    }

    public class EntityNotFoundException : Exception
    {
        public EntityNotFoundException(Type entityType, object id = null)
            : base(id == null ? $"There is no {entityType.Name}." : $"There is no {entityType.Name} with id {id}.")
        {
        }
    }
}
