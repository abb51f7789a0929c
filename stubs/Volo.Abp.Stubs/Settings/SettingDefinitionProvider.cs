// Stand-in for Volo.Abp.Settings' setting definition providers. A provider is registered by
// convention and exposed as ISettingDefinitionProvider, which the definition manager collects.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Settings
{
    public interface ISettingDefinitionProvider
    {
        void Define(ISettingDefinitionContext context);
    }

    public abstract class SettingDefinitionProvider : ISettingDefinitionProvider, ITransientDependency
    {
        public abstract void Define(ISettingDefinitionContext context);
    }

    public interface ISettingDefinitionContext
    {
        void Add(SettingDefinition definition);
    }
}
