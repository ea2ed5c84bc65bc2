namespace NorvoFen.Main.MiscHelper
{
    using System.Xml.Serialization;

    /// <summary>
    /// One name/value pair the misc web service takes and hands back (the web notifications, the
    /// additional client settings, the import report).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.product-site.example/webservices/")]
    public class InfoValue {

        private string keyField;

        private string valueField;

        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }

        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
