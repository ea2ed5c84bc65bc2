/*
 * Supplies a color editor with two fixed permissions and with per-user, per-workstation storage of
 * its values. Both flags are set once in the constructor and never change, and the storage calls
 * go straight to PersistanceHelper.
 */
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using TellaRa.Runtime;

namespace NorvoFen.Main.UI.ColorManagement
{
    public class ColorSelectionFormExtender : IExternalColorEditorInformationProvider
    {
        private readonly bool _allowNoColorSelectable;
        private readonly bool _allowOK;

        public ColorSelectionFormExtender(bool allowNoColorSelectable, bool allowOK)
        {
            _allowNoColorSelectable = allowNoColorSelectable;
            _allowOK = allowOK;
        }

        bool IExternalColorEditorInformationProvider.AllowTransparentColorSelectable
        {
            // The transparent-color permission is answered from the no-color flag given to the
            // constructor.
            get { return _allowNoColorSelectable; }
        }

        bool IExternalColorEditorInformationProvider.AllowOK
        {
            get { return _allowOK; }
        }

        string IExternalColorEditorInformationProvider.RestorePerUserPerWorkstationValue(string name, string fallbackTo)
        {
            // The restored value is converted to a string, and fallbackTo is passed through as the
            // default.
            return ConvertHelper.ToString(PersistanceHelper.RestoreValue(name, fallbackTo));
        }

        void IExternalColorEditorInformationProvider.SavePerUserPerWorkstationValue(string name, string value)
        {
            PersistanceHelper.SaveValue(name, value);
        }
    }
}
