namespace NorvoFen.Licensing.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.licensing-server.example/shop/10.0/WebServices/LicensingAndActivationService.asmx" +
            "")]
        public string NorvoFen_LicensingV10_localhost_LicensingAndActivationService {
            get {
                return ((string)(this["NorvoFen_LicensingV10_localhost_LicensingAndActivationService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:41110/Web/WebServices/LicensingAndActivationService.asmx")]
        public string NorvoFen_LicensingV10_LicensingAndActivationService {
            get {
                return ((string)(this["NorvoFen_LicensingV10_LicensingAndActivationService"]));
            }
        }
    }
}
