using System.CodeDom.Compiler;
using System.Configuration;

namespace WelraNia.Properties;

[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.7.0.0")]
internal sealed class Settings : ApplicationSettingsBase
{
    private static Settings defaultInstance;

    public static Settings Default
    {
        get
        {
            return defaultInstance;
        }
    }

    public Settings()
    {
    }

    static Settings()
    {
        defaultInstance = (Settings)Synchronized(new Settings());
    }
}
