// Stand-in for Volo.Abp.Ddd.Domain's repository interfaces; the EF Core stand-in implements them.
using System.Threading.Tasks;

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity> where TEntity : class
    {
        Task<TEntity> InsertAsync(TEntity entity);
    }

    public interface IRepository<TEntity, TKey> : IRepository<TEntity> where TEntity : class
    {
    }
}
