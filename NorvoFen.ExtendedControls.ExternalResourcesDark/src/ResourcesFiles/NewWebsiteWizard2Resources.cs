#pragma warning disable 1591

namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles {
    /// <summary>
    /// Only static members are used, so the class carries no per-instance state, and the internal
    /// constructor only allows instances to be created from inside this assembly.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NewWebsiteWizard2Resources {
        
        /// <summary>
        /// Starts as null and is set by the ResourceManager getter, after which the same instance
        /// serves every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null unless Culture is set; a null culture makes ResourceManager resolve lookups
        /// against the current thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NewWebsiteWizard2Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is only built when the cache is still null, so later reads skip
                // construction and reuse the stored instance.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The two string pieces join into one base name, which must match the embedded
                    // resources manifest name in the assembly from typeof; if no matching resource
                    // set is found, lookups throw MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.NewWeb" +
                            "siteWizard2Resources", typeof(NewWebsiteWizard2Resources).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // The field is static, so a value set here applies to lookups from every caller, not
            // just the caller that set it.
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap arrow_closed_empty {
            get {
                // For example, reading arrow_closed_empty with Culture unset passes a null
                // culture, so the key is resolved for the thread's current UI culture and then
                // falls back to the neutral resources.
                object obj = ResourceManager.GetObject("arrow_closed_empty", resourceCulture);
                // A key absent from the resource set yields null, and a null cast gives a null
                // Bitmap; a stored object of another type makes the cast throw
                // InvalidCastException.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_closed_hover {
            get {
                object obj = ResourceManager.GetObject("arrow_closed_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_closed_normal {
            get {
                object obj = ResourceManager.GetObject("arrow_closed_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_closed_selected {
            get {
                object obj = ResourceManager.GetObject("arrow_closed_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_open_empty {
            get {
                object obj = ResourceManager.GetObject("arrow_open_empty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_open_hover {
            get {
                object obj = ResourceManager.GetObject("arrow_open_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_open_normal {
            get {
                object obj = ResourceManager.GetObject("arrow_open_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_open_selected {
            get {
                object obj = ResourceManager.GetObject("arrow_open_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Like the arrow properties above, this makes a fresh lookup by its key on every read
        /// rather than caching the image in this class.
        /// </summary>
        internal static System.Drawing.Bitmap eye {
            get {
                object obj = ResourceManager.GetObject("eye", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap filter_glass {
            get {
                object obj = ResourceManager.GetObject("filter_glass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap generic_button {
            get {
                object obj = ResourceManager.GetObject("generic_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The layout images differ only by key; the cast to Bitmap fails if the stored object is
        /// not a Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap layout_badge {
            get {
                object obj = ResourceManager.GetObject("layout_badge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap layout_badge_express {
            get {
                object obj = ResourceManager.GetObject("layout_badge_express", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap layout_browser {
            get {
                object obj = ResourceManager.GetObject("layout_browser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap layout_overlay {
            get {
                object obj = ResourceManager.GetObject("layout_overlay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap layout_selected {
            get {
                object obj = ResourceManager.GetObject("layout_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The SVG entries come back as raw byte arrays, so callers must parse the bytes themselves
        /// before drawing anything.
        /// </summary>
        internal static byte[] svg_eye {
            get {
                object obj = ResourceManager.GetObject("svg_eye", resourceCulture);
                // The cast to byte[] fails with InvalidCastException if the entry is stored as
                // another type, such as a string.
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] svg_icon_info {
            get {
                object obj = ResourceManager.GetObject("svg_icon_info", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        /// The arrow SVG pair uses the keys svg_newwebsitewizard_arrow_closed and
        /// svg_newwebsitewizard_arrow_open, separate from the bitmap arrows above.
        /// </summary>
        internal static byte[] svg_newwebsitewizard_arrow_closed {
            get {
                object obj = ResourceManager.GetObject("svg_newwebsitewizard_arrow_closed", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] svg_newwebsitewizard_arrow_open {
            get {
                // Like every getter here, a missing key returns null instead of throwing, so
                // callers should check the result before use.
                object obj = ResourceManager.GetObject("svg_newwebsitewizard_arrow_open", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
#pragma warning restore 1591
