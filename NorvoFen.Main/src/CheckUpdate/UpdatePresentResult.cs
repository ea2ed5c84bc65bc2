using System.Diagnostics;

namespace NorvoFen.Main.CheckUpdate {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.example/CheckUpdate")]
    public class UpdatePresentResult {
        
        private bool isPresentField;

        private string downloadWebsiteUrlField;

        public bool IsPresent {
            get {
                return this.isPresentField;
            }
            set {
                this.isPresentField = value;
            }
        }

        public string DownloadWebsiteUrl {
            get {
                return this.downloadWebsiteUrlField;
            }
            set {
                this.downloadWebsiteUrlField = value;
            }
        }
    }
}
