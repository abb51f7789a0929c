/*
 * Registers one setting, the roller mode, with localized name and description. Its default is the
 * integer value of RollerMode.Gongju written as a string.
 */
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Settings;

namespace Zalvotia.Ics.Roller.Settings;

public class RollerSettingDefinitionProvider : SettingDefinitionProvider
{
    public override void Define(ISettingDefinitionContext context)
    {
        context.Add(
            new SettingDefinition("Zalvotia.Ics.Roller.Mode", ((int)RollerMode.Gongju).ToString(), 
                L("RollerSettingModeDisplayName"), L("RollerSettingModeDescription")));
    }

    private static LocalizableString L(string name)
    {
        // Creates a localizable string from RollerResource; the key resolves to display text when
        // it is shown, not when the setting is defined.
        return LocalizableString.Create<RollerResource>(name);
    }
}
