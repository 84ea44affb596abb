namespace TORDEREL.Druckservice.LayoutDBAdministration.Properties
{


  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  internal class Resources
  {

    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Resources()
    {
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if ((resourceMan == null))
        {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TORDEREL.Druckservice.LayoutDBAdministration.Properties.Resources", typeof(Resources).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture
    {
      get
      {
        return resourceCulture;
      }
      set
      {
        resourceCulture = value;
      }
    }

    internal static System.Drawing.Bitmap Torderel
    {
      get
      {
        object obj = ResourceManager.GetObject("Torderel", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    internal static System.Drawing.Bitmap FI_Aktualisieren_16x16
    {
      get
      {
        object obj = ResourceManager.GetObject("FI_Aktualisieren_16x16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    internal static System.Drawing.Bitmap FI_Eigenschaften_16x16
    {
      get
      {
        object obj = ResourceManager.GetObject("FI_Eigenschaften_16x16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    internal static System.Drawing.Bitmap FI_Information_16x16
    {
      get
      {
        object obj = ResourceManager.GetObject("FI_Information_16x16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    internal static System.Drawing.Bitmap FI_Kopieren_16x16
    {
      get
      {
        object obj = ResourceManager.GetObject("FI_Kopieren_16x16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    internal static System.Drawing.Bitmap FI_Kopieren_Weitergeben_16x16
    {
      get
      {
        object obj = ResourceManager.GetObject("FI_Kopieren_Weitergeben_16x16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    internal static System.Drawing.Bitmap FI_Loeschen_16x16
    {
      get
      {
        object obj = ResourceManager.GetObject("FI_Loeschen_16x16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    internal static System.Drawing.Bitmap FI_Neu_16x16
    {
      get
      {
        object obj = ResourceManager.GetObject("FI_Neu_16x16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    internal static System.Drawing.Bitmap FI_Ok_16x16
    {
      get
      {
        object obj = ResourceManager.GetObject("FI_Ok_16x16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    internal static System.Drawing.Bitmap FI_PC_Importieren_16x16
    {
      get
      {
        object obj = ResourceManager.GetObject("FI_PC_Importieren_16x16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    internal static System.Drawing.Bitmap FI_Umbenennen_16x16
    {
      get
      {
        object obj = ResourceManager.GetObject("FI_Umbenennen_16x16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    internal static System.Drawing.Bitmap iconTimer
    {
      get
      {
        object obj = ResourceManager.GetObject("iconTimer", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }

    internal static string str_CopyUserCaption
    {
      get
      {
        return ResourceManager.GetString("str_CopyUserCaption", resourceCulture);
      }
    }

    internal static string str_DeleteDatapathesCaption
    {
      get
      {
        return ResourceManager.GetString("str_DeleteDatapathesCaption", resourceCulture);
      }
    }

    internal static string str_DeleteDatapathesQuestion
    {
      get
      {
        return ResourceManager.GetString("str_DeleteDatapathesQuestion", resourceCulture);
      }
    }

    internal static string str_DeleteDatapathQuestion
    {
      get
      {
        return ResourceManager.GetString("str_DeleteDatapathQuestion", resourceCulture);
      }
    }

    internal static string str_DeletePrinter
    {
      get
      {
        return ResourceManager.GetString("str_DeletePrinter", resourceCulture);
      }
    }

    internal static string str_DeletePrinterCaption
    {
      get
      {
        return ResourceManager.GetString("str_DeletePrinterCaption", resourceCulture);
      }
    }

    internal static string str_DeleteUser
    {
      get
      {
        return ResourceManager.GetString("str_DeleteUser", resourceCulture);
      }
    }

    internal static string str_DeleteUserCaption
    {
      get
      {
        return ResourceManager.GetString("str_DeleteUserCaption", resourceCulture);
      }
    }

    internal static string str_PasteDataCaption
    {
      get
      {
        return ResourceManager.GetString("str_PasteDataCaption", resourceCulture);
      }
    }

    internal static string str_PasteDataQuestion
    {
      get
      {
        return ResourceManager.GetString("str_PasteDataQuestion", resourceCulture);
      }
    }
  }
}
