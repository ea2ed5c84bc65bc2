namespace NorvoFen.ImageEditing.UI {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UIImageEditingResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UIImageEditingResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NorvoFen.ImageEditing.UI.UIImageEditingResources", typeof(UIImageEditingResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BrightnessUIImageOperation_HeaderText {
            get {
                return ResourceManager.GetString("BrightnessUIImageOperation_HeaderText", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap bullet {
            get {
                object obj = ResourceManager.GetObject("bullet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ContrastUIImageOperation_HeaderText {
            get {
                return ResourceManager.GetString("ContrastUIImageOperation_HeaderText", resourceCulture);
            }
        }
        
        internal static string CropUIImageOperation_HeaderText {
            get {
                return ResourceManager.GetString("CropUIImageOperation_HeaderText", resourceCulture);
            }
        }
        
        internal static string CropZoomUIImageOperation_HeaderText {
            get {
                return ResourceManager.GetString("CropZoomUIImageOperation_HeaderText", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap filter {
            get {
                object obj = ResourceManager.GetObject("filter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FilterUIImageOperation_HeaderText {
            get {
                return ResourceManager.GetString("FilterUIImageOperation_HeaderText", resourceCulture);
            }
        }
        
        internal static string FocusUIImageOperation_HeaderText {
            get {
                return ResourceManager.GetString("FocusUIImageOperation_HeaderText", resourceCulture);
            }
        }
        
        internal static string FrameUIImageOperation_HeaderText {
            get {
                return ResourceManager.GetString("FrameUIImageOperation_HeaderText", resourceCulture);
            }
        }
        
        internal static string HomeUIImageOperation_HeaderText {
            get {
                return ResourceManager.GetString("HomeUIImageOperation_HeaderText", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap overlay_black {
            get {
                object obj = ResourceManager.GetObject("overlay_black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap overlay_white {
            get {
                object obj = ResourceManager.GetObject("overlay_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ResizeUIImageOperation_HeaderText {
            get {
                return ResourceManager.GetString("ResizeUIImageOperation_HeaderText", resourceCulture);
            }
        }
        
        internal static string RotateUIImageOperation_HeaderText {
            get {
                return ResourceManager.GetString("RotateUIImageOperation_HeaderText", resourceCulture);
            }
        }
        
        internal static string ShadowUIImageOperation_HeaderText {
            get {
                return ResourceManager.GetString("ShadowUIImageOperation_HeaderText", resourceCulture);
            }
        }
        
        internal static string SharpenUIImageOperation_HeaderText {
            get {
                return ResourceManager.GetString("SharpenUIImageOperation_HeaderText", resourceCulture);
            }
        }
        
        internal static string SR_CropRatio_Circle {
            get {
                return ResourceManager.GetString("SR_CropRatio_Circle", resourceCulture);
            }
        }
        
        internal static string SR_CropRatio_Ellipse {
            get {
                return ResourceManager.GetString("SR_CropRatio_Ellipse", resourceCulture);
            }
        }
        
        internal static string SR_CropRatio_Ratio16To9 {
            get {
                return ResourceManager.GetString("SR_CropRatio_Ratio16To9", resourceCulture);
            }
        }
        
        internal static string SR_CropRatio_Ratio3To2 {
            get {
                return ResourceManager.GetString("SR_CropRatio_Ratio3To2", resourceCulture);
            }
        }
        
        internal static string SR_CropRatio_Ratio4To3 {
            get {
                return ResourceManager.GetString("SR_CropRatio_Ratio4To3", resourceCulture);
            }
        }
        
        internal static string SR_CropRatio_Square {
            get {
                return ResourceManager.GetString("SR_CropRatio_Square", resourceCulture);
            }
        }
        
        internal static string SR_CropRatioCustom_Custom {
            get {
                return ResourceManager.GetString("SR_CropRatioCustom_Custom", resourceCulture);
            }
        }
        
        internal static string SR_ErrorDuringProcessing {
            get {
                return ResourceManager.GetString("SR_ErrorDuringProcessing", resourceCulture);
            }
        }
        
        internal static string TextUIImageOperation_HeaderText {
            get {
                return ResourceManager.GetString("TextUIImageOperation_HeaderText", resourceCulture);
            }
        }
    }
}
