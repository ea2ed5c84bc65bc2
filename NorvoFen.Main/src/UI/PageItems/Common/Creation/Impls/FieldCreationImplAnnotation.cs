/*
 * Supplies the label control for an annotation field. When asked to create, it builds a new
 * ExtendedLabel that sizes horizontally to its text with no padding or margin, and fields taller
 * than one unit also get top alignment and no wrapping. Otherwise it fetches the existing control
 * stored under the field definition's ID, and either control is returned inside a CreationResult.
 */
#region usings

using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorvoFen.Main.UI.PageItems.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles.FieldDefinitions;
using NorvoFen.RuntimeGui.ExtendedControls;

#endregion

namespace NorvoFen.Main.UI.PageItems.Common.Creation.Impls
{
    /// <summary>
    /// This class is for displaying extra information
    /// to help the website user (not just simple annotations but
    /// some extra information, like free form text).
    /// </summary>
    public class FieldCreationImplAnnotation : FieldCreationImplBase
    {
        #region Constructors

        public FieldCreationImplAnnotation(
            WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        {
        }

        #endregion

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            ExtendedLabel tCtrl;

            // The create flag chooses between building a fresh label and reusing the one the
            // creation context holds for this field's ID.
            if (create)
            {
                tCtrl = new ExtendedLabel();

                // A multi-line field such as Height 3 keeps its text pinned to the top without
                // wrapping, while Height 1 or less gets only the sizing and spacing settings.
                if (FieldDefinition.Height > 1)
                {
                    var tOptimizedLabel = tCtrl;
                    tOptimizedLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
                    tOptimizedLabel.Padding = new System.Windows.Forms.Padding(0);
                    tOptimizedLabel.Margin = new System.Windows.Forms.Padding(0);
                    // UseTextOptions has to be on for the alignment and wrap settings on the next
                    // lines to take effect.
                    tOptimizedLabel.Appearance.Options.UseTextOptions = true;
                    tOptimizedLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
                    tOptimizedLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
                }
                else
                {
                    var tOptimizedLabel = tCtrl;
                    tOptimizedLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
                    tOptimizedLabel.Padding = new System.Windows.Forms.Padding(0);
                    tOptimizedLabel.Margin = new System.Windows.Forms.Padding(0);
                }
            }
            else
            {
                // If the control found under this ID is of any other type, this cast throws
                // InvalidCastException.
                tCtrl = (ExtendedLabel)creationContext.FindControl(this.FieldDefinition.ID);
            }

            return new CreationResult()
            {
                Control = tCtrl
            };
        }
    }
}
