using System.Drawing;
using System.Globalization;
using System.Resources;

namespace NorvoFen.Main.Layout.LayoutDesigner.Helper;

#pragma warning disable
#region Auto-generated class
/// <summary>
///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
/// </summary>
// Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
// -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
// Um Änderungen zu übernehmen, bearbeiten Sie die .ResX-Datei und führen Sie ResGen
// mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
internal class LayoutDesignerResources
{
  private static ResourceManager resourceMan;

  private static CultureInfo resourceCulture;

  [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
  internal LayoutDesignerResources() { }

  /// <summary>
  ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
  internal static ResourceManager ResourceManager
  {
    get
    {
      if (Equals(null, resourceMan))
      {
        var temp = new ResourceManager("NorvoFen.Main.Layout.LayoutDesigner.Helper.LayoutDesignerResources",
          typeof(LayoutDesignerResources).Assembly);
        resourceMan = temp;
      }

      return resourceMan;
    }
  }

  /// <summary>
  ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
  ///   Ressourcenlookups, die diese stark typisierte Ressourcenklasse verwenden.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
  internal static CultureInfo Culture
  { get => resourceCulture; set => resourceCulture = value; }

  /// <summary>
  ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
  /// </summary>
  internal static Bitmap Banderole_Business
  {
    get
    {
      var obj = ResourceManager.GetObject("Banderole_Business", resourceCulture);
      return (Bitmap)obj;
    }
  }

  /// <summary>
  ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
  /// </summary>
  internal static Bitmap Banderole_Express
  {
    get
    {
      var obj = ResourceManager.GetObject("Banderole_Express", resourceCulture);
      return (Bitmap)obj;
    }
  }

  /// <summary>
  ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
  /// </summary>
  internal static Bitmap Banderole_Klein
  {
    get
    {
      var obj = ResourceManager.GetObject("Banderole_Klein", resourceCulture);
      return (Bitmap)obj;
    }
  }

  /// <summary>
  ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
  /// </summary>
  internal static Bitmap custom_layout_small_banner
  {
    get
    {
      var obj = ResourceManager.GetObject("custom_layout_small_banner", resourceCulture);
      return (Bitmap)obj;
    }
  }

  /// <summary>
  ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
  /// </summary>
  internal static Bitmap custom_layout_large_banner
  {
    get
    {
      var obj = ResourceManager.GetObject("custom_layout_large_banner", resourceCulture);
      return (Bitmap)obj;
    }
  }

  /// <summary>
  ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
  /// </summary>
  internal static Bitmap Layout_im_Projekt
  {
    get
    {
      var obj = ResourceManager.GetObject("Layout_im_Projekt", resourceCulture);
      return (Bitmap)obj;
    }
  }

  /// <summary>
  ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
  /// </summary>
  internal static Bitmap Layout_im_User
  {
    get
    {
      var obj = ResourceManager.GetObject("Layout_im_User", resourceCulture);
      return (Bitmap)obj;
    }
  }
}
#endregion
