// Stand-in for Volo.Abp.Ddd.Domain's FullAuditedEntity and FullAuditedEntity<TKey>: the base types
// only, with no audit columns, since nothing here reads or fills them.
namespace Volo.Abp.Domain.Entities.Auditing
{
    public abstract class FullAuditedEntity : Entity
    {
    }

    public abstract class FullAuditedEntity<TKey> : Entity<TKey>
    {
        protected FullAuditedEntity()
        {
        }

        protected FullAuditedEntity(TKey id) : base(id)
        {
        }
    }
}
