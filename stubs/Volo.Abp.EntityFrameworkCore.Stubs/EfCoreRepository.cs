// Stand-in for Volo.Abp.EntityFrameworkCore's repository base: the stub IRepository members over
// the DbContext. There is no unit of work, so InsertAsync saves at once. A repository that derives
// from it is registered by Volo.Abp.Core's conventions, as ITransientDependency.
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore
{
    public class EfCoreRepository<TDbContext, TEntity> : IRepository<TEntity>, ITransientDependency
        where TDbContext : DbContext
        where TEntity : class
    {
        protected TDbContext DbContext { get; }

        protected DbSet<TEntity> DbSet => DbContext.Set<TEntity>();

        public EfCoreRepository(TDbContext dbContext)
        {
            DbContext = dbContext;
        }

        public virtual async Task<TEntity> InsertAsync(TEntity entity)
        {
            await DbSet.AddAsync(entity);
            await DbContext.SaveChangesAsync();
            return entity;
        }
    }

    public class EfCoreRepository<TDbContext, TEntity, TKey> : EfCoreRepository<TDbContext, TEntity>, IRepository<TEntity, TKey>
        where TDbContext : DbContext
        where TEntity : class
    {
        public EfCoreRepository(TDbContext dbContext) : base(dbContext)
        {
        }
    }
}
