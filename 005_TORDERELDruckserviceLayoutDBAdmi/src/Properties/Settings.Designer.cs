namespace TORDEREL.Druckservice.LayoutDBAdministration.Properties
{
  using System.CodeDom.Compiler;

  [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
  internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
  {
    private static Settings defaultInstance = (Settings)System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

    /// <summary>
    /// Gets default instance of settings
    /// </summary>
    public static Settings Default
    {
      get
      {
        return defaultInstance;
      }
    }
  }
}
