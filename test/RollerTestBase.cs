/*
 * Gives each test its own application and one scope, so the repositories and the DbContext
 * property resolve the same scoped context: an entity a repository returns is tracked by DbContext
 * and saved by its SaveChangesAsync.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.Roller.EntityFrameworkCore;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller
{
    /// <summary>
    /// Starts the application with AbpApplicationFactory for each test, on a new database, and
    /// resolves services from one scope of it.
    /// </summary>
    public abstract class RollerTestBase : IDisposable
    {
        private readonly IAbpApplicationWithInternalServiceProvider _application;
        private readonly IServiceScope _scope;

        protected RollerTestBase()
        {
            _application = AbpApplicationFactory.Create<RollerTestModule>();
            _application.Initialize();
            _scope = _application.ServiceProvider.CreateScope();
        }

        protected T GetRequiredService<T>()
        {
            return _scope.ServiceProvider.GetRequiredService<T>();
        }

        protected RollerDbContext DbContext => GetRequiredService<RollerDbContext>();

        protected static RollerWorkOrder NewWorkOrder(Guid? tenantId = null)
        {
            // Code "WO-1" is what the work order tests read back.
            return new RollerWorkOrder(Guid.NewGuid(), tenantId, "WO-1", "Work order", Guid.NewGuid(), "[]", null, null,
                default, "", "", "", "", "", default, RollerLayerIndex.CenYang, null);
        }

        public void Dispose()
        {
            // The scope goes first, as its services come from the application's provider.
            _scope.Dispose();
            _application.Dispose();
        }
    }
}
