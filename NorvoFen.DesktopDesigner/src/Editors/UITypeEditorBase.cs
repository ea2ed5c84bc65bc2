/*
 * Gives property-grid editors a shared way to find the layout that owns the edited property.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Common;

namespace NorvoFen.DesktopDesigner.UI.Editors
{
    public abstract class UITypeEditorBase : UITypeEditor
    {
        /// <summary>
        /// Requires context.Instance to be a LayoutConfigurationCategoryDesignerGridProvider; any
        /// other instance makes the cast throw.
        /// </summary>
        protected static Layout GetLayout(ITypeDescriptorContext context)
        {
            return ((LayoutConfigurationCategoryDesignerGridProvider)context.Instance).Layout;
        }
    }
}
