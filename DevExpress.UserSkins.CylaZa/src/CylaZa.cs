/*
 * Exposes a property that builds and returns a new two-element string array on every read.
 */
namespace DevExpress.UserSkins {
    public class CylaZa {
        public CylaZa() {            
        }        
        public string[] SkinInfo1 {
            get {
                string[] info = new string[2];
                info[0] = "cylaza_standard";
                // The second entry matches the first except for a trailing period.
                info[1] = "cylaza_standard.";
            return info; }        
		}        
    }
}
