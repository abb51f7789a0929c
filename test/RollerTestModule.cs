using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Roller.EntityFrameworkCore;

namespace Zalvotia.Ics.Roller
{
    /// <summary>
    /// The tests' host module: it loads the Roller module with its persistence, as a host
    /// application does, on a SQLite database in memory that lives as long as the application.
    /// </summary>
    [DependsOn(typeof(RollerEntityFrameworkCoreModule))]
    public class RollerTestModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton(_ =>
            {
                var connection = new SqliteConnection("Data Source=:memory:");
                connection.Open();
                return connection;
            });
            context.Services.AddDbContext<RollerDbContext>((services, options) => options.UseSqlite(services.GetRequiredService<SqliteConnection>()));
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            using var scope = context.ServiceProvider.CreateScope();
            scope.ServiceProvider.GetRequiredService<RollerDbContext>().Database.EnsureCreated();
        }
    }
}
