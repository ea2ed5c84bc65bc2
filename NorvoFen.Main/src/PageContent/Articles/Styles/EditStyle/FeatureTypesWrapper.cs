/*
 * Wraps a FeatureTypes value so that ToString shows the enum's description text from
 * StringHelper.GetEnumDescription, while Value keeps the raw enum for the caller.
 */
using EltaTor.Tools.Text;
using NorvoFen.LicensingV16;

namespace NorvoFen.Main.PageContent.Articles.Styles.EditStyle
{
    internal class FeatureTypesWrapper
    {
        private readonly FeatureTypes _value;

        public FeatureTypesWrapper(FeatureTypes value)
        {
            _value = value;
        }

        public FeatureTypes Value
        {
            get { return _value; }
        }

        public override string ToString()
        {
            return StringHelper.GetEnumDescription(_value, true);
        }
    }
}
