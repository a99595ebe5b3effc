#:project ../src/Lornerix.Video.TinyMCEPlugin.csproj
#nullable enable
using System;
using EPiServer.Cms.TinyMce.Core;
using EPiServer.Framework.Initialization;
using Lornerix.Video.TinyMCEPlugin;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

// Each argument is a row of the site's toolbar; with none, no toolbar is set.
var settings = Host.Run(args.Length > 0 ? args : null);
Console.WriteLine($"extended_valid_elements: {settings["extended_valid_elements"]}");
foreach (var p in (TinyMceSettings)settings["external_plugins"]) Console.WriteLine($"plugin {p.Key}: {p.Value}");
foreach (var row in (string[])settings["toolbar"]) Console.WriteLine($"toolbar: {row}");

// The host's part: its services, the module's ConfigureContainer, the options, Initialize and Uninitialize.
static class Host
{
    public static TinyMceSettings Run(string[]? toolbar)
    {
        var services = new ServiceCollection();
        if (toolbar != null) services.Configure<TinyMceConfiguration>(c => c.Default().AddSetting("toolbar", toolbar));
        var module = new LornerixVideoTMCE();
        module.ConfigureContainer(new EPiServer.ServiceLocation.ServiceConfigurationContext(services));
        var settings = services.BuildServiceProvider().GetRequiredService<IOptions<TinyMceConfiguration>>().Value.Default();
        var engine = new InitializationEngine();
        module.Initialize(engine);
        module.Uninitialize(engine);
        return settings;
    }
}
