// Stand-in for Volo.Abp.Settings' SettingDefinition.
using Volo.Abp.Localization;

namespace Volo.Abp.Settings
{
    public class SettingDefinition
    {
        public string Name { get; }

        public string DefaultValue { get; }

        public LocalizableString DisplayName { get; }

        public LocalizableString Description { get; }

        public SettingDefinition(string name, string defaultValue, LocalizableString displayName, LocalizableString description)
        {
            Name = name;
            DefaultValue = defaultValue;
            // Null stays null; ABP falls back to the name.
            DisplayName = displayName;
            Description = description;
        }
    }
}
