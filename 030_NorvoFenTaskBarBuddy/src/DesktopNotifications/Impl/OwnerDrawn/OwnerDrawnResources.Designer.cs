using System.Drawing;
using System.Globalization;
using System.Resources;

namespace NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn
{
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal class OwnerDrawnResources
  {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal OwnerDrawnResources()
    {
    }
    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
      get
      {
        if ((resourceMan == null))
        {
          ResourceManager temp = new ResourceManager("NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn.OwnerDrawnResources", typeof(OwnerDrawnResources).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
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

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static Bitmap information
    {
      get
      {
        object obj = ResourceManager.GetObject("information", resourceCulture);
        return ((Bitmap)(obj));
      }
    }

    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string Test
    {
      get
      {
        return ResourceManager.GetString("Test", resourceCulture);
      }
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static Bitmap x_hover
    {
      get
      {
        object obj = ResourceManager.GetObject("x_hover", resourceCulture);
        return ((Bitmap)(obj));
      }
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static Bitmap x_normal
    {
      get
      {
        object obj = ResourceManager.GetObject("x_normal", resourceCulture);
        return ((Bitmap)(obj));
      }
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static Bitmap norvofen_icon_32
    {
      get
      {
        object obj = ResourceManager.GetObject("norvofen_icon_32", resourceCulture);
        return ((Bitmap)(obj));
      }
    }
  }
}
