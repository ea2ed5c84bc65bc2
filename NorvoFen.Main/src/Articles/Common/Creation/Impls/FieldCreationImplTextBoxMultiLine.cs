/*
 * Supplies the multi-line text field: on create it builds a memo edit that accepts Enter, keeps
 * its selection visible, wraps words, scrolls vertically and shows the definition's placeholder as
 * cue text. Otherwise it finds the existing memo by definition ID. Either way the control is
 * wrapped in a CreationResult with nothing else set.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplTextBoxMultiLine : FieldCreationImplBase
    {
        public FieldCreationImplTextBoxMultiLine(WebStyleFieldDefinitionBase fieldDefinition) : base(fieldDefinition)
        {
        }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            ExtendedMemoEdit memo;
            if (create)
            {
                // The cast to the multi-line definition is needed only here, on the create path,
                // to read the placeholder.
                WebStyleFieldDefinitionTextBoxMultiLine fd = (WebStyleFieldDefinitionTextBoxMultiLine)FieldDefinition;

                memo = new ExtendedMemoEdit();
                memo.Properties.AcceptsReturn = true;
                memo.Properties.HideSelection = false;
                memo.Properties.WordWrap = true;
                memo.Properties.ScrollBars = ScrollBars.Vertical;
                // A null or empty placeholder leaves the cue text at the control's default.
                if (!String.IsNullOrEmpty(fd.PlaceholderText))
                {
                    memo.CueText = fd.PlaceholderText;
                }
            }
            else
            {
                // The control found by ID must be an ExtendedMemoEdit, or the cast throws.
                memo = (ExtendedMemoEdit)creationContext.FindControl(FieldDefinition.ID);
            }

            var cr = new CreationResult
                         {
                             Control = memo,
                         };

            return cr;
        }
    }
}
