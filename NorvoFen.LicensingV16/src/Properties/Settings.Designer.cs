namespace NorvoFen.LicensingV16.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The activation service address; the application's .config overrides it
        /// (applicationSettings, section NorvoFen.LicensingV16.Properties.Settings).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://backend.example/14.3/WebServices/LicensingAndActivationService.asmx")]
        public string NorvoFen_LicensingV16_ActivationService_LicensingAndActivationService {
            get {
                return ((string)(this["NorvoFen_LicensingV16_ActivationService_LicensingAndActivationService"]));
            }
        }
    }
}
