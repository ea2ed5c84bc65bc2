/*
 * Supplies two skin descriptors as arrays holding a name, then a resource prefix.
 */
namespace DevExpress.UserSkins {
    public class LandaRo {
        public LandaRo() { }
        public string[] SkinInfo1 {
            // Each read builds a new array, so changes never persist.
            get { return new string[] { "LandaRo_MainForm", "landaro_mainform." }; }
        }
        public string[] SkinInfo2 {
            get { return new string[] { "LandaRo_DialogForms", "landaro_dialogforms." }; }
        }
    }
}
