/*
 * Supplies the control for a color-select field. With create set it builds a new
 * ColorSelectUserControl, and otherwise it fetches the control the creation context already holds
 * under the field definition's ID, returning either one in a CreationResult.
 */
#region usings

using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorvoFen.Main.UI.PageItems.Common.Layouting;
using NorvoFen.Main.UI.PageItems.PageItemDataInputs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.ExtendedControls;

#endregion

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
    public class FieldCreationImplColorSelect : FieldCreationImplBase
    {
        #region Constructors

        public FieldCreationImplColorSelect(
            WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }

        #endregion

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {

            // Both branches are cast to Control so the conditional has one type, and the looked-up
            // control is passed on without any check of its concrete type.
            var tCtrl = create
                            ? (Control)new ColorSelectUserControl()
                            : (Control)creationContext.FindControl(this.FieldDefinition.ID);

            return new CreationResult()
            {
                Control = tCtrl
            };
        }
    }
}
