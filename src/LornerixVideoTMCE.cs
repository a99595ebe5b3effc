/*
 * Configures the editor's default settings while services are registered: it allows iframe
 * elements, adds an external plugin script, then edits the toolbar setting so the plugin button
 * sits after the image button or ends the first row. Initialize and Uninitialize do nothing.
 */
using EPiServer.Cms.TinyMce.Core;
using EPiServer.Framework;
using EPiServer.Framework.Initialization;
using EPiServer.ServiceLocation;
using System.Web;
using System.Collections.Generic;


namespace Lornerix.Video.TinyMCEPlugin 
{
    /// <summary>
    /// Makes the framework run this module after the TinyMCE module it depends on.
    /// </summary>
    [ModuleDependency(typeof(TinyMceInitialization))]
    public class LornerixVideoTMCE : IConfigurableModule, IInitializableModule
    {

        public void ConfigureContainer(ServiceConfigurationContext context)
        {
            context.Services.Configure<TinyMceConfiguration>(config =>
            {
                // "iframe[*]" lets iframes keep any attributes.
                config.Default()
                    .AddSetting("extended_valid_elements", "iframe[*]");

                // The setting object returned here is read and updated by the toolbar logic below.
                var setting = config.Default().AddExternalPlugin("lornerixvideo", "../../../../Lornerix.Video.TinyMCEPlugin/mfvideo/editor_plugin.js");
                string[] toolbar;

                // Check if there are any settings. If none defined, there will be a null. 

                if ( setting["toolbar"] != null)
                {
                    toolbar = (string[])setting["toolbar"];
                    if ( toolbar.Length == 0) 
                    {
                        toolbar = new string[1];
                        toolbar[0] ="btnLornerixVideo";
                    } else 
                    {
                        bool done = false;

                        // bad case. Since epiServer uses the List<string>() with Add(), it causes 1 entry to be added even if no toolbars 
                        // are defined by the user. Therefore we need to check our item is actually added properly. 

                        for ( int i = 0; i < toolbar.Length; i ++ ) 
                        {
                            // Every row containing the image button is changed, so the button can
                            // be added more than once.
                            if (toolbar[i].IndexOf("epi-image-editor") >= 0) 
                            {
                                // For example, "bold epi-image-editor" becomes "bold
                                // epi-image-editor btnLornerixVideo".
                                toolbar[i] = toolbar[i].Replace("epi-image-editor", "epi-image-editor btnLornerixVideo");
                                done = true;
                            }                            
                        }   

                        // Trim covers an empty first row: "" becomes "btnLornerixVideo" rather
                        // than " btnLornerixVideo".
                        if (!done) toolbar[0] = (toolbar[0] + " btnLornerixVideo").Trim();
                    }                
                } else 
                {
                    toolbar = new string[1];
                    toolbar[0] ="btnLornerixVideo";
                }

                // Stores the edited or new toolbar array back into the setting.
                setting.AddSetting("toolbar", toolbar); 

            });
        }

        public void Initialize(InitializationEngine context)
        {
        }

        public void Uninitialize(InitializationEngine context)
        {
        }
    }
}
