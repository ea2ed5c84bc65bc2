namespace NorvoFen.Main.UI.PageItems.Styles
{
    internal class FeatureTypesWrapper
    {
        private readonly NorvoFen.LicensingV11.FeatureTypes _value;


        public FeatureTypesWrapper(NorvoFen.LicensingV11.FeatureTypes value)
        {
            _value = value;
        }

        public override string ToString()
        {
            return Ralvenor.EnterpriseLibrary.Tools.StringHelper.GetEnumDescription(_value);
        }

        public NorvoFen.LicensingV11.FeatureTypes Value
        {
            get { return _value; }
        }
    }

    internal class MetaInfoWrapper
    {
        private readonly NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common.PageItemMetaInfo _value;

        public MetaInfoWrapper(NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common.PageItemMetaInfo value)
        {
            _value = value;
        }

        public override string ToString()
        {
            return Ralvenor.EnterpriseLibrary.Tools.StringHelper.GetEnumDescription(_value);
        }

        public NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common.PageItemMetaInfo Value
        {
            get { return _value; }
        }
    }
}
