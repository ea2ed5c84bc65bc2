namespace NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Runtime.CompilerServices.CompilerGenerated]
    internal class OwnerDrawnResources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OwnerDrawnResources()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    var temp = new System.Resources.ResourceManager(
                        "NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn.OwnerDrawnResources",
                        typeof(OwnerDrawnResources).Assembly);
                    resourceMan = temp;
                }

                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap dark_x_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("dark_x_hover", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap dark_x_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("dark_x_normal", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap light_x_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("light_x_hover", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap light_x_normal
        {
            get
            {
                object obj = ResourceManager.GetObject("light_x_normal", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static string Test
        {
            get { return ResourceManager.GetString("Test", resourceCulture); }
        }

        internal static System.Drawing.Bitmap norvofen_icon_32
        {
            get
            {
                object obj = ResourceManager.GetObject("norvofen_icon_32", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
    }
}
