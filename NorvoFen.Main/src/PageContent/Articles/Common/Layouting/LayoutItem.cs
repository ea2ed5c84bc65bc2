/*
 * Bundles each field's style definition, UI-optimized definition and creation information with its
 * label, control and info-text controls, and exposes them through IItemLayoutInformation for a
 * layout pass. Size requests go to UIOptimizedFieldDefinitionController, and label alignment comes
 * from the field height and flags on the creation information. LayoutItemCollection.Create pairs
 * three parallel lists by index into items, taking the three controls from each creation
 * information.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.PageContent.Articles.Common.Creation;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

namespace NorvoFen.Main.PageContent.Articles.Common.Layouting
{
    using System;

    [System.Diagnostics.DebuggerDisplay("{UIFieldDefinition.DebuggerInfo}")]
    public class LayoutItem : IItemLayoutInformation
    {
        private readonly Control _control;
        private readonly FieldCreationInformation _creationInformation;
        private readonly WebStyleFieldDefinitionBase _fieldDefinition;
        private readonly Control _infoText;
        private readonly Control _label;
        public LayoutItem(WebStyleFieldDefinitionBase fieldDefinition, UIOptimizedFieldDefinition uiFieldDefinition, FieldCreationInformation creationInformation, Control label, Control control, Control infoText)
        {
            _fieldDefinition = fieldDefinition;
            UIFieldDefinition = uiFieldDefinition;
            _creationInformation = creationInformation;
            _label = label;
            _control = control;
            _infoText = infoText;
        }

        /// <summary>
        /// Explicit interface implementation, so callers reach it only through
        /// IItemLayoutInformation; the pixel size comes from the UI definition, the creation
        /// information and the available parent size.
        /// </summary>
        Size IItemLayoutInformation.GetControlSizeInPixel(Size parentClientSize)
        {
            return UIOptimizedFieldDefinitionController.GetControlSizeInPixel(UIFieldDefinition, _creationInformation, parentClientSize);
        }

        int IItemLayoutInformation.YPaddingAddTop => UIFieldDefinition.YPaddingAddTop;

        bool IItemLayoutInformation.UseLabelSpaceForControl => _fieldDefinition.OccupyLabelSpace;

        /// <summary>
        /// A field taller than one line (Height above 1.0), or one whose creation information
        /// forces it, has its label aligned to the first line instead of centred on the whole
        /// control.
        /// </summary>
        bool IItemLayoutInformation.AlignLabelTop => _fieldDefinition.Height > 1.0 || _creationInformation.ForceAlignLabelTop;

        int IItemLayoutInformation.LabelAdditionalAlignTopYOffset => _creationInformation.LabelAdditionalAlignTopYOffset;

        int IItemLayoutInformation.InfoTextAdditionalAlignTopYOffset => _creationInformation.InfoTextAdditionalAlignTopYOffset;

        Control IItemLayoutInformation.Label => _label;

        Control IItemLayoutInformation.Control => _control;

        Control IItemLayoutInformation.InfoText => _infoText;

        /// <summary>
        /// Public, not explicit, so the layout engine can cast an item back to LayoutItem and read
        /// its layout mode.
        /// </summary>
        public UIOptimizedFieldDefinition UIFieldDefinition { get; }
    }

    public class LayoutItemCollection : List<LayoutItem>
    {
        public static LayoutItemCollection Create(IList<WebStyleFieldDefinitionBase> fieldDefinitions, IList<UIOptimizedFieldDefinition> uiFieldDefinitions, IList<FieldCreationInformation> creationInformations)
        {
            // All three lists must have the same length; a mismatch throws before any item is
            // built.
            if (fieldDefinitions.Count != uiFieldDefinitions.Count || fieldDefinitions.Count != creationInformations.Count)
            {
                throw new NorvoFen.Main.App.ZpMainException();
            }

            LayoutItemCollection result = new LayoutItemCollection();
            // Index i joins the i-th entry of each list, so fieldDefinitions[2] is paired with
            // uiFieldDefinitions[2] and creationInformations[2], and that creation information
            // also supplies the label, control and info text.
            result.AddRange(fieldDefinitions.Select((t, i) => new LayoutItem(t, uiFieldDefinitions[i], creationInformations[i], creationInformations[i].Label, creationInformations[i].Control, creationInformations[i].InfoText)));

            return result;
        }
    }
}
