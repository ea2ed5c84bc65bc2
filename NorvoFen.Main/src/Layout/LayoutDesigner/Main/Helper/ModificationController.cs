/*
 * Tracks whether the layout designer dialog has unsaved changes and asks about them on close.
 * Callers record changes through the marking methods, and CheckNeedAskCancel reads both flags
 * together with the owning form's DialogResult. When there are changes and the form is not closing
 * with OK, it shows a Yes/No/Cancel box. The answer either saves through the state machine helper,
 * discards the changes, or keeps the dialog open, and the return value says whether closing should
 * be stopped.
 */
using System;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers;
using NorvoFen.Main.Layout.LayoutDesigner.Main.StateMachine;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Helper
{
    [System.Diagnostics.DebuggerDisplay("Is modified = {" + nameof(IsModified) + "}")]
    public sealed class ModificationController
    {
        private readonly LayoutEditorInformation _information;

        internal ModificationController(LayoutEditorInformation information)
        {
            _information = information;
        }

        public bool IsModified { get; private set; }

        /// <summary>
        /// Once any call passes true this stays set, because of the OR below; MarkAsUnmodified
        /// clears only IsModified.
        /// </summary>
        private bool _valueChanged;

        public void MarkAsModified(bool valueChanged = false)
        {
            _valueChanged |= valueChanged;
            IsModified = true;
        }

        /// <summary>
        /// For a change that is kept only when the dialog is closed with OK: it counts as a changed
        /// value, so closing otherwise asks whether to save it.
        /// </summary>
        public void MarkAsModifiedPostponedForOK()
        {
            MarkAsModified(true);
        }

        public void MarkAsUnmodified()
        {
            IsModified = false;
        }

        /// <summary>
        /// Returns true when the close must be stopped, which is Cancel or Yes with a failed save.
        /// Returns false when there are no changes, when the form closes with OK, or when the
        /// answer is No or Yes with a successful save.
        /// </summary>
        public bool CheckNeedAskCancel()
        {
            // Example: after MarkAsModifiedPostponedForOK then MarkAsUnmodified, IsModified is
            // false but _valueChanged is true, so the question is still asked unless DialogResult
            // is OK.
            if ((IsModified || _valueChanged) && !(_information.GuiInfo.OwningForm.DialogResult == System.Windows.Forms.DialogResult.OK))
            {
                var dr = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = _information.GuiInfo.OwningForm,
                    Text = "Möchten Sie die Änderungen speichern?",
                    Caption = RuntimeBase.Configuration.RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                    Icon = System.Windows.Forms.MessageBoxIcon.Question,
                    DefaultButton = System.Windows.Forms.MessageBoxDefaultButton.Button3,
                }.SetButtonText(System.Windows.Forms.DialogResult.Yes, "Änderungen speichern")
                    .SetButtonText(System.Windows.Forms.DialogResult.No, "Änderungen verwerfen")
                    .SetButtonText(System.Windows.Forms.DialogResult.Cancel, "Layout weiter bearbeiten")
                );

                switch (dr)
                {
                    case System.Windows.Forms.DialogResult.Yes:
                        // Yes saves through the same path as the main form's OK button.
                        var success = new StateMachineControllerHelper()
                            .Initialize(_information)
                            .HandleOKButtonClickInMainForm();
                        if (success)
                        {
                            // Setting OK here also makes any later check skip the question.
                            _information.GuiInfo.OwningForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                            return false;
                        }
                        else
                        {
                            // A failed save sets Cancel and keeps the dialog open for further
                            // editing.
                            _information.GuiInfo.OwningForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                            return true;
                        }

                    case System.Windows.Forms.DialogResult.No:
                        return false;

                    case System.Windows.Forms.DialogResult.Cancel:
                        return true;

                    default:
                        throw new ArgumentOutOfRangeException(nameof(dr), dr, null);
                }
            }

            return false;
        }
    }
}
