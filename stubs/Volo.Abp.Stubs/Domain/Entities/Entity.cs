// Stand-in for Volo.Abp.Ddd.Domain's Entity and Entity<TKey>.
namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity
    {
        public abstract object[] GetKeys();
    }

    public abstract class Entity<TKey> : Entity
    {
        public virtual TKey Id { get; protected set; }

        protected Entity()
        {
        }

        protected Entity(TKey id)
        {
            Id = id;
        }

        public override object[] GetKeys()
        {
            return new object[] { Id };
        }
    }
}
