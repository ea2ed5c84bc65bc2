namespace NorvoFen.Scheduler.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.7.0.0")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("https://backend.example/16.7/WebServices/MiscHelper.asmx")]
        public string producer_scheduler_MiscHelper_MiscHelper {
            get {
                return ((string)(this["producer_scheduler_MiscHelper_MiscHelper"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://backend.example/16.7/WebServices/DynamicCodeLoader.asmx")]
        public string producer_scheduler_DynamicCodeLoader_DynamicCodeLoader {
            get {
                return ((string)(this["producer_scheduler_DynamicCodeLoader_DynamicCodeLoader"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://backend.example/16.7/WebServices/OnlineLayoutLibrary.asmx")]
        public string producer_scheduler_OnlineLayoutLibrary_OnlineLayoutLibrary {
            get {
                return ((string)(this["producer_scheduler_OnlineLayoutLibrary_OnlineLayoutLibrary"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://backend.example/16.7/WebServices/OnlineWidgetLibrary.asmx")]
        public string producer_scheduler_OnlineWidgetLibrary_OnlineWidgetLibrary {
            get {
                return ((string)(this["producer_scheduler_OnlineWidgetLibrary_OnlineWidgetLibrary"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://backend.example/16.7/WebServices/OnlineProjectTemplateLibrary.as" +
            "mx")]
        public string producer_scheduler_OnlineProjectTemplateLibrary_OnlineProjectTemplateLibrary {
            get {
                return ((string)(this["producer_scheduler_OnlineProjectTemplateLibrary_OnlineProjectTemplateLibrary"]));
            }
        }
    }
}
