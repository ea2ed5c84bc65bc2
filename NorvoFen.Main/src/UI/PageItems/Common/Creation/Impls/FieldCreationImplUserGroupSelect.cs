/*
 * Supplies the control for a user-group-select field. When create is true it builds a new
 * UserGroupSelectControl; otherwise it looks up the control already registered under the field
 * definition's ID in the creation context.
 */
using NorvoFen.Main.UI.PageItems.Common.Creation;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.Main.UI.Utils;
using NorvoFen.RuntimeBusinessLogic.Webbing.PropertyGridDataLogic;
using NorvoFen.RuntimeGui.MainMDIs;
using System.Windows.Forms.Design;
using NorvoFen.Common;
using Ralvenor.EnterpriseLibrary.Logging;
using Ralvenor.EnterpriseLibrary.Common;
using NorvoFen.Main.UI.PageItems.Common.Layouting;

using NorvoFen.Main.UI.PageItems.PageItemDataInputs;
namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
    public class FieldCreationImplUserGroupSelect : FieldCreationImplBase
    {
        public FieldCreationImplUserGroupSelect(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // The lookup path reuses an existing control instead of building one. The
            // CreationResult wraps whichever control came back, and only its Control member is
            // set.
            Control control = create ? new UserGroupSelectControl() : creationContext.FindControl(this.FieldDefinition.ID);
            return new CreationResult { Control = control };
        }
    }
}
