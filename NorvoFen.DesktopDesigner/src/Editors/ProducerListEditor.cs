using System.Windows.Forms;

using Ralvenor.EnterpriseLibrary.Common;

namespace NorvoFen.DesktopDesigner.UI.Editors
{
    ///<summary>
    /// Producer list editor
    ///</summary>
    public class ProducerListEditor : UITypeEditorBase
    {
    }
}
