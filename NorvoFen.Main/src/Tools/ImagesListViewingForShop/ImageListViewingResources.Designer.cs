namespace NorvoFen.Main.Tools.ImagesListViewingForShop {

#region class ImageListViewingResources

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute( "System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0" )]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  internal class ImageListViewingResources {

    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute( "Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode" )]
    internal ImageListViewingResources() {}

    [global::System.ComponentModel.EditorBrowsableAttribute( global::System.ComponentModel.EditorBrowsableState.Advanced )]
    internal static global::System.Resources.ResourceManager ResourceManager {
      get {
        if ( resourceMan == null ) {
          var temp = new global::System.Resources.ResourceManager( "NorvoFen.Main.Tools.ImagesListViewingForShop.ImageListViewingResources", typeof ( ImageListViewingResources ).Assembly );
          resourceMan = temp;
        }
        return resourceMan;
      }
    }

    [global::System.ComponentModel.EditorBrowsableAttribute( global::System.ComponentModel.EditorBrowsableState.Advanced )]
    internal static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }

    internal static global::System.Drawing.Bitmap drop_images_black {
      get {
        object obj = ResourceManager.GetObject( "drop_images_black", resourceCulture );
        return ( ( global::System.Drawing.Bitmap )( obj ) );
      }
    }
  }

#endregion

}
