using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Roller.EntityFrameworkCore;

namespace Zalvotia.Ics.Roller.Example
{
    /// <summary>
    /// The host's module: it loads the Roller module with its persistence, points RollerDbContext at
    /// the SQLite database named by ConnectionStrings:Roller and creates the schema at start.
    /// </summary>
    [DependsOn(typeof(RollerEntityFrameworkCoreModule))]
    public class RollerExampleModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var connectionString = context.Services.GetConfiguration().GetConnectionString(RollerDbProperties.ConnectionStringName);
            context.Services.AddDbContext<RollerDbContext>(options => options.UseSqlite(connectionString));
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            using var scope = context.ServiceProvider.CreateScope();
            scope.ServiceProvider.GetRequiredService<RollerDbContext>().Database.EnsureCreated();
        }
    }
}
