/*
 * A grid cell editor whose popup holds one HTML editor, created once in the constructor. When the
 * popup closes, QueryResultValue takes the editor's current HTML as the cell value, and
 * QueryDisplayText shows any cell value as plain text. On close-up and after closing, every form
 * owned by any open popup container form is cancelled and closed, deepest first. Dispose frees the
 * editor before the popup that holds it.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using NorvoFen.Main.Html.Advanced;
using NorvoFen.RuntimeBase.Html;
using SolsaRel.Skinning.CustomPopupContainer;

namespace NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Editors
{
    /// <summary>
    /// A popup container edit
    /// -With a button, to popup a HTML-WYSIWYG-Editor
    /// </summary>
    [UserRepositoryItem("RepositoryItemWysiwygEdit")]
    public sealed partial class RepositoryItemWysiwygEdit : RepositoryItemPopupContainerEdit {
        void RepositoryItemWysiwygEdit_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e) {
            // A value that is not a string reaches the converter as null.
            var value = e.EditValue as string;
            e.DisplayText = HtmlPlainTextHelper.HtmlToPlainText(value);
        }

        void RepositoryItemWysiwygEdit_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e) {
            // The result is whatever the editor holds now; with no editor it is null.
            e.Value = html;
        }

        /// <summary>
        /// The embeded html editor in this UIComponent.
        /// </summary>
        AdvancedAdvancedHtmlEditorUserControl editor {
            get {
                // The editor is always the first child of the popup, as checkCreatePopupContainer
                // adds it; any other control at index 0 makes the cast throw.
                if (this.PopupControl != null &&
                    this.PopupControl.Controls.Count > 0) {
                    return (AdvancedAdvancedHtmlEditorUserControl)this.PopupControl.Controls[0];
                }
                return null;
            }
        }

        string html {
            get {
                var e = editor;
                if (e == null) {
                    return null;
                }
                return e.WebBrowserEditor.Text;
            }
            set {
                var e = editor;
                // Without an editor the assigned value is dropped.
                if (e != null) {
                    e.WebBrowserEditor.Text = value;
                }
            }
        }

        public RepositoryItemWysiwygEdit() {
            // The popup and its editor must exist before the Query events can read them.
            this.checkCreatePopupContainer();
            this.QueryPopUp += RepositoryItemWysiwygEdit_QueryPopUp;
            this.QueryResultValue += RepositoryItemWysiwygEdit_QueryResultValue;
            this.QueryDisplayText += RepositoryItemWysiwygEdit_QueryDisplayText;
        }

        void checkCreatePopupContainer() {
            // Creating only when none exists keeps repeated calls from adding a second editor.
            if (this.PopupControl == null) {
                this.PopupControl = new MyPopupContainerControl {
                    Width = 400,
                    Height = 300
                };
                // The popup stays open when focus or a click moves outside it, such as into a
                // dialog opened from the editor.
                this.PopupControl.PopupContainerProperties.CloseOnLostFocus     = false;
                this.PopupControl.PopupContainerProperties.CloseOnOuterMouseClick     = false;
                this.PopupControl.PopupContainerProperties.ShowPopupCloseButton = false;
                // It opens at 400 by 300 and the user can resize it.
                this.PopupControl.PopupContainerProperties.PopupSizeable        = true;
                this.PopupControl.PopupContainerProperties.Closed               += popupContainerProperties_Closed;
                this.PopupControl.PopupContainerProperties.QueryCloseUp += popupContainerProperties_QueryCloseUp;

                var e = new AdvancedAdvancedHtmlEditorUserControl {Dock = DockStyle.Fill};
                e.HideBorder();
                e.WebBrowserEditor.Text = string.Empty;
                this.PopupControl.Controls.Add(e);
            }
        }

        static void closeChildDialogs() {
            var openForms = Application.OpenForms;
            // The list is a snapshot, because closing forms changes Application.OpenForms while it
            // is being walked. It covers all popup container forms in the application, not only
            // this one.
            var popups = openForms.OfType<PopupContainerForm>().ToList();
            popups.ForEach(recursiveCloseOwnedForms);
        }

        static void recursiveCloseOwnedForms(Form form) {
            // Owned forms are copied first, and grandchildren are closed before their owner.
            // Cancel is the result any caller waiting on one of them receives.
            form.OwnedForms.ToList().ForEach(ownedForm => {
                recursiveCloseOwnedForms(ownedForm);
                ownedForm.DialogResult = DialogResult.Cancel;
                ownedForm.Close();
            });
        }

        void popupContainerProperties_QueryCloseUp(object sender, CancelEventArgs e) {
            closeChildDialogs();
        }

        void popupContainerProperties_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e) {
            closeChildDialogs();
        }

        protected override void Dispose(bool disposing) {
            // The editor is disposed and removed first; PopupControl is then disposed and nulled,
            // after which editor and html return null.
            var e = editor;
            if (e != null) {
                e.Dispose();
                this.PopupControl.Controls.Clear();
            }
            if (this.PopupControl != null) {
                this.PopupControl.Dispose();
                this.PopupControl = null;
            }
            base.Dispose(disposing);
        }
    }
}
