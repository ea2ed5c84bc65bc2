using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace SolsaRel.Specialized.AssetManagementImages.ImageList
{
    /// <summary>
    ///     Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [DebuggerNonUserCode]
    internal class ImageListResources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ImageListResources()
        {
        }

        /// <summary>
        ///     Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    var temp = new ResourceManager(
                        "SolsaRel.Specialized.AssetManagementImages.ImageList.ImageListResources",
                        typeof(ImageListResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///     Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///     Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap icon_imagelist_hover => (Bitmap) ResourceManager.GetObject("icon_imagelist_hover", resourceCulture);

        internal static Bitmap icon_imagelist_normal => (Bitmap) ResourceManager.GetObject("icon_imagelist_normal", resourceCulture);
    }
}
