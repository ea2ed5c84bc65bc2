namespace NorvoFen.ExtendedControls.Core.Properties {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NorvoFen.ExtendedControls.Core.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }

        internal static string HideOldLayouts {
            get {
                return ResourceManager.GetString("HideOldLayouts", resourceCulture);
            }
        }

        internal static string MyWizardTabControl_ResetButtons_Back {
            get {
                return ResourceManager.GetString("MyWizardTabControl_ResetButtons_Back", resourceCulture);
            }
        }

        internal static string MyWizardTabControl_ResetButtons_Cancel {
            get {
                return ResourceManager.GetString("MyWizardTabControl_ResetButtons_Cancel", resourceCulture);
            }
        }

        internal static string MyWizardTabControl_ResetButtons_Finish {
            get {
                return ResourceManager.GetString("MyWizardTabControl_ResetButtons_Finish", resourceCulture);
            }
        }

        internal static string MyWizardTabControl_ResetButtons_Next {
            get {
                return ResourceManager.GetString("MyWizardTabControl_ResetButtons_Next", resourceCulture);
            }
        }

        internal static string NoItems {
            get {
                return ResourceManager.GetString("NoItems", resourceCulture);
            }
        }

        internal static string SR_New {
            get {
                return ResourceManager.GetString("SR_New", resourceCulture);
            }
        }

        internal static string SelectOtherLayout {
            get {
                return ResourceManager.GetString("SelectOtherLayout", resourceCulture);
            }
        }

        internal static string ShowOldLayouts {
            get {
                return ResourceManager.GetString("ShowOldLayouts", resourceCulture);
            }
        }
    }
}
