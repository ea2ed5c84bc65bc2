/*
 * Creates a multi-line syntax-colouring editor for HTML source fields, using the language set on
 * the field definition, and adds a keyboard shortcut: Ctrl+Enter accepts the surrounding dialog.
 * SetupControl hooks the editor's message pre-processing on the creating pass only. That hook
 * calls closeDialogWithOK, which presses the form's accept button if it is enabled.
 */
using System.Drawing.Design;
using System.Windows.Forms;

using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.Main.Articles.ArticleDataInputs.LongTextEnter;
using NorvoFen.RuntimeBase.Localization;
using EltaTor.Tools;
using EltaTor.Common;
using NorvoFen.Main.Articles.Common.Java.RunMinimalMessageDialog;
using NorvoFen.Main.Articles.Common.Util;
using NorvoFen.Main.Articles.ArticleDataInputs.Util;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using System.Windows.Forms.Design;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.Main.Project.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBase.App;
using System.Xml.Serialization;
using NorvoFen.RuntimeBase.CompileErrors;
using NorvoFen.RuntimeGui.Compiling;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using SolsaRel.Skinning.CustomForm;
using NorvoFen.RuntimeGui.XtraControlEditors;
using ZetaLongPaths;
using NorvoFen.Main.Html.StandardEditingPresentationLayer;
using NorvoFen.Main.Project.Accounting;
using NorvoFen.Main.Settings;
using NorvoFen.Main.ServerBackend;
using EltaTor.WinForms.Drawing;
using NorvoFen.Main.ToolBars;
using NorvoFen.Main.OwnTaskBar;
using NorvoFen.Main.AppModes.Impls;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeGui.MiscTools;
using SolsaRel.Skinning.CustomCombobox;
using NorvoFen.Main.Settings.ClientApp;
using NorvoFen.RuntimeGui.InputEx;
using NorvoFen.RuntimeBusinessLogic.Webbing.Client.Common;
using NorvoFen.RuntimeGui.ProjectBrowsing;
using System.Dynamic;
using NorvoFen.Upgrading.NewImporters;
using NorvoFen.RuntimeGui.SimpleExtendedBrowser;


namespace NorvoFen.Main.Articles.Common.Creation.Impls
{
    public class FieldCreationImplHtmlSourceCodeEditor : FieldCreationImplBase
    {
        public FieldCreationImplHtmlSourceCodeEditor(WebStyleFieldDefinitionBase fieldDefinition)
            : base(fieldDefinition)
        { }

        public override CreationResult CreateControl(bool create, CreationContext creationContext, UIOptimizedFieldDefinition uiFieldDefinition)
        {
            // Only a new editor goes through SetupControl, so the shortcut hook is added once; the
            // lookup pass casts the registered control back to the editor type.
            var control = create
                ? SetupControl(new ScintillaSyntaxColoringEditorControl(multiLine: true, ((WebStyleFieldDefinitionHtmlSourceCodeEditor)FieldDefinition).Language)
                {
                    TabStop = true,
                })
                : (ScintillaSyntaxColoringEditorControl)creationContext.FindControl(FieldDefinition.ID);

            return new CreationResult
            {
                Control = control,
            };
        }

        /// <summary>
        /// Does nothing unless the control sits on a DevExpressXtraFormBase whose AcceptButton is a
        /// SimpleButton. PerformUpdateUI runs before Enabled is read, so the check sees the state
        /// that update leaves; a disabled OK button means the dialog stays open.
        /// </summary>
        static void closeDialogWithOK(Control control)
        {
            var form = control.FindForm() as DevExpressXtraFormBase;
            var button = form?.AcceptButton as DevExpress.XtraEditors.SimpleButton;
            if (button != null)
            {
                form.PerformUpdateUI(null);
                if (button.Enabled)
                {
                    button.PerformClick();
                }
            }
        }

        private ScintillaSyntaxColoringEditorControl SetupControl(ScintillaSyntaxColoringEditorControl ctrl)
        {
            ctrl.HandlePreProcessMessage += (sender, e) =>
            {
                // Windows reports some key presses as WM_SYSKEYDOWN rather than WM_KEYDOWN, so
                // both messages are inspected.
                if (e.Msg.Msg == NativeMethods.WM_KEYDOWN || e.Msg.Msg == NativeMethods.WM_SYSKEYDOWN)
                {
                    Keys keyData = (Keys)(int)e.Msg.WParam;
                    // WParam carries only the virtual key, so the current modifier state is ORed
                    // in to let the args report Control, Alt and Shift.
                    PreviewKeyDownEventArgs args = new PreviewKeyDownEventArgs(keyData | Control.ModifierKeys);
                    // Only exactly Ctrl+Enter qualifies; with Alt or Shift also held, the key is
                    // left untouched here.
                    if (keyData == Keys.Return && args.Control && !args.Alt && !args.Shift)
                    {
                        closeDialogWithOK(ctrl);
                        // Result is set whether or not closeDialogWithOK found an enabled button
                        // to click.
                        e.Result = true;
                    }
                }
            };

            return ctrl;
        }
    }
}
