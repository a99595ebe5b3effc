// Stand-in for the CMS host: only the members that the module calls.
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;

namespace EPiServer.Framework
{
    /// <summary>
    /// The dependency type is discarded here, so this stub imposes no start order, unlike the CMS,
    /// which initializes a module's dependencies first.
    /// </summary>
    public class ModuleDependencyAttribute : Attribute { public ModuleDependencyAttribute(Type dependency) { } }
    public interface IInitializableModule { void Initialize(Initialization.InitializationEngine context); void Uninitialize(Initialization.InitializationEngine context); }
}
namespace EPiServer.Framework.Initialization { public class InitializationEngine { } }
namespace EPiServer.ServiceLocation
{
    public interface IConfigurableModule { void ConfigureContainer(ServiceConfigurationContext context); }
    public class ServiceConfigurationContext { public ServiceConfigurationContext(IServiceCollection services) { Services = services; } public IServiceCollection Services { get; } }
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection Configure<T>(this IServiceCollection services, Action<T> configure) where T : class => OptionsServiceCollectionExtensions.Configure(services, configure);
    }
}
namespace EPiServer.Cms.TinyMce.Core
{
    public class TinyMceInitialization { }
    public class TinyMceConfiguration { readonly TinyMceSettings defaults = new TinyMceSettings(); public TinyMceSettings Default() => defaults; }
    public class TinyMceSettings : Dictionary<string, object>
    {
        public new object this[string name] => TryGetValue(name, out var value) ? value : null;
        public TinyMceSettings AddSetting(string name, object value) { base[name] = value; return this; }
        public TinyMceSettings AddExternalPlugin(string name, string url) => AddSetting("external_plugins", (this["external_plugins"] as TinyMceSettings ?? new TinyMceSettings()).AddSetting(name, url));
    }
}
