/*
 * Pairs a FeatureTypes value with display text. ToString returns the value's enum description from
 * StringHelper, while Value keeps the raw enum.
 */
namespace NorvoFen.Main.Articles.Styles.EditStyle {
    using NorvoFen.LicensingV14;
    using EltaTor.Tools;

    internal class FeatureTypesWrapper {
        private readonly FeatureTypes _value;

        public FeatureTypesWrapper(FeatureTypes value) {
            _value = value;
        }

        public FeatureTypes Value => _value;

        public override string ToString() {
            return StringHelper.GetEnumDescription(_value, true);
        }
    }
}
