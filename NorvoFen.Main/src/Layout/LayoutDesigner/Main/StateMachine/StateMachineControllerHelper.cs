using System;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Logging;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.StateMachine
{
    /// <summary>
    /// Handles the user's steps in the layout designer on its working copies: leaving with OK
    /// (an editable variant is recorded and the working copies go back into the project), leaving
    /// with cancel, a changed value and a new variant.
    /// </summary>
    internal sealed class StateMachineControllerHelper
    {
        private LayoutEditorInformation _information;

        public StateMachineControllerHelper Initialize(LayoutEditorInformation information)
        {
            _information = information;
            return this;
        }

        /// <summary>Takes the edited layout and variant into the project; false when that failed.</summary>
        public bool HandleOKButtonClickInMainForm()
        {
            try
            {
                var context = _information.EditingContext;
                if (context.WorkingCopyOfVariant?.Value != null && _information.ModificationController.IsModified)
                {
                    new StateMachineControllerHelperHelper(_information).EnsureEditableVariantCreatedAndWorkingCopy();
                }

                context.CopyBack();

                var settings = _information.WebProject.SettingsLayout;
                settings.LayoutFolderName = context.WorkingCopyOfLayout.Value?.FolderNameIntelligent;
                settings.VariantFolderName = context.WorkingCopyOfVariant?.Value?.FolderNameIntelligent;
                settings.Store();

                _information.ModificationController.MarkAsUnmodified();
                return true;
            }
            catch (Exception x)
            {
                LogCentral.Current.Error(x, "Error storing the layout designer's changes.");
                MessageBox.Show(_information.GuiInfo.OwningForm, x.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>Puts the project's variants back as they were before the designer changed them.</summary>
        public void HandleCancelButtonClickInMainForm()
        {
            _information.EditingContext.CopyBackOnCancel();
        }

        public void HandleModifiedSimpleOrFullEditorValue()
        {
            _information.ModificationController.MarkAsModified(true);
        }

        /// <summary>Makes sure the working copy of the variant may be edited (else records an automatic one) and selects it.</summary>
        public void HandleEnsureEditableVariantWorkingCopyAndSelected()
        {
            if (_information.EditingContext.WorkingCopyOfVariant?.Value == null)
            {
                return;
            }

            var helper = new StateMachineControllerHelperHelper(_information);
            if (helper.EnsureEditableVariantCreatedAndWorkingCopy() == DidCreateAutomaticVariant.Yes)
            {
                helper.FillVariantsList(SelectWhatVariant.WorkingCopyOfVariant, TriggerEvent.No);
            }
        }

        /// <summary>Records the working copy of the variant as a new variant of that name and colour, and selects it.</summary>
        public void HandleAddedVariant(string name, Color? color)
        {
            var context = _information.EditingContext;
            var newDir = LayoutVariantController.RecordVariant(context.WorkingCopyOfLayout.Value, context.WorkingCopyOfVariant.Value,
                name, color, false, false, context.AutomaticVariantTemporaryFolderPath);

            context.WorkingCopyOfVariant.Value = new LayoutVariant(newDir) { Scope = FolderScope.Memory };
            _information.WebProject.SettingsLayout.VariantFolderName = newDir.Name;

            new StateMachineControllerHelperHelper(_information).FillVariantsList(SelectWhatVariant.WorkingCopyOfVariant, TriggerEvent.Yes);
            _information.ModificationController.MarkAsUnmodified();
        }
    }
}
