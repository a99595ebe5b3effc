/*
 * Runs the module through Host.Run and checks the settings it leaves: the iframe element rule, the
 * plugin path, and where the video button lands in toolbar rows.
 */
using EPiServer.Cms.TinyMce.Core;
using Xunit;

public class ModuleTests
{
    [Fact]
    public void HostRunsModule()
    {
        var settings = Host.Run(null);
        Assert.Equal("iframe[*]", settings["extended_valid_elements"]);
        Assert.Equal("../../../../Lornerix.Video.TinyMCEPlugin/mfvideo/editor_plugin.js", ((TinyMceSettings)settings["external_plugins"])["lornerixvideo"]);
    }

    /// <summary>
    /// The button is expected on the first row and on rows containing epi-image-editor; a null or
    /// empty toolbar gives one row holding only the button.
    /// </summary>
    [Theory]
    [InlineData(null, new[] { "btnLornerixVideo" })]
    [InlineData(new string[0], new[] { "btnLornerixVideo" })]
    [InlineData(new[] { "a epi-image-editor", "epi-image-editor" }, new[] { "a epi-image-editor btnLornerixVideo", "epi-image-editor btnLornerixVideo" })]
    [InlineData(new[] { "a", "b" }, new[] { "a btnLornerixVideo", "b" })]
    [InlineData(new[] { "", "b" }, new[] { "btnLornerixVideo", "b" })]
    public void ToolbarRule(string[] toolbar, string[] expected) => Assert.Equal(expected, Host.Run(toolbar)["toolbar"]);
}
