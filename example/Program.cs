/*
 * Builds and initializes an ABP application rooted at RollerExampleModule, reads the definition of
 * the Zalvotia.Ics.Roller.Mode setting, prints its name, default value, display name and
 * description, and then shuts the application down.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Settings;

namespace Zalvotia.Ics.Roller.Example
{
    /// <summary>
    /// Starts an ABP application that loads the Roller module, prints its Mode setting and stops.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            using var application = AbpApplicationFactory.Create<RollerExampleModule>(options =>
            {
                options.Configuration.BasePath = AppContext.BaseDirectory;
            });
            application.Initialize();

            // The definition comes from the setting definition manager, not from any tenant's
            // current value, so the printed value is its default.
            var setting = application.ServiceProvider.GetRequiredService<ISettingDefinitionManager>().Get("Zalvotia.Ics.Roller.Mode");
            var localizerFactory = application.ServiceProvider.GetRequiredService<IStringLocalizerFactory>();
            Console.WriteLine($"{setting.Name} = {setting.DefaultValue}");
            Console.WriteLine($"  {setting.DisplayName.Localize(localizerFactory)}");
            Console.WriteLine($"  {setting.Description.Localize(localizerFactory)}");

            application.Shutdown();
        }
    }
}
