namespace ExtendedToolTipsLibrary.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("ExtendedToolTipsLibrary.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap image0 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("image0");
        internal static global::System.Drawing.Bitmap image1 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("image1");
        internal static global::System.Drawing.Bitmap _20_circle_east => (global::System.Drawing.Bitmap)ResourceManager.GetObject("_20_circle_east");
        internal static global::System.Drawing.Bitmap _20_circle_east_hover => (global::System.Drawing.Bitmap)ResourceManager.GetObject("_20_circle_east_hover");
        internal static global::System.Drawing.Bitmap _36_circle_west => (global::System.Drawing.Bitmap)ResourceManager.GetObject("_36_circle_west");
        internal static global::System.Drawing.Bitmap _36_circle_west_hover => (global::System.Drawing.Bitmap)ResourceManager.GetObject("_36_circle_west_hover");
    }
}
