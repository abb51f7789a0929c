/*
 * Starts the test module in an application of its own and checks that the dependency modules
 * loaded and that the mode setting carries its default value and localized texts.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp;
using Volo.Abp.Domain;
using Volo.Abp.Settings;
using Xunit;
using Zalvotia.Ics.Roller.Enums;

namespace Zalvotia.Ics.Roller
{
    public class RollerDomainModuleTests
    {
        [Fact]
        public void Module_starts_with_its_dependencies_and_defines_the_localized_mode_setting()
        {
            // The using disposes the application, and with it its services, at the end of the
            // test.
            using var application = AbpApplicationFactory.Create<RollerTestModule>();
            application.Initialize();

            Assert.Contains(application.Modules, module => module.Type == typeof(AbpDddDomainModule));
            Assert.Contains(application.Modules, module => module.Type == typeof(RollerDomainSharedModule));

            var setting = application.ServiceProvider.GetRequiredService<ISettingDefinitionManager>().Get("Zalvotia.Ics.Roller.Mode");
            var localizerFactory = application.ServiceProvider.GetRequiredService<IStringLocalizerFactory>();
            // The default is stored as the enum's number in text.
            Assert.Equal(((int)RollerMode.Gongju).ToString(), setting.DefaultValue);
            Assert.Equal("Roller mode", setting.DisplayName.Localize(localizerFactory).Value);
            Assert.Equal("The operating mode of the tenant's rollers.", setting.Description.Localize(localizerFactory).Value);
        }
    }
}
