// Stand-in for Volo.Abp.Settings' definition manager: every registered provider's definitions, by
// name.
using System.Collections.Generic;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Settings
{
    public interface ISettingDefinitionManager
    {
        SettingDefinition Get(string name);
    }

    public class SettingDefinitionManager : ISettingDefinitionManager, ISettingDefinitionContext, ISingletonDependency
    {
        private readonly Dictionary<string, SettingDefinition> _definitions = new Dictionary<string, SettingDefinition>();

        public SettingDefinitionManager(IEnumerable<ISettingDefinitionProvider> providers)
        {
            foreach (var provider in providers)
            {
                // Providers run at construction here; ABP builds definitions lazily, on first
                // lookup.
                provider.Define(this);
            }
        }

        public void Add(SettingDefinition definition)
        {
            _definitions[definition.Name] = definition;
        }

        public SettingDefinition Get(string name)
        {
            if (!_definitions.TryGetValue(name, out var definition))
            {
                throw new AbpException("Undefined setting: " + name);
            }

            return definition;
        }
    }
}
