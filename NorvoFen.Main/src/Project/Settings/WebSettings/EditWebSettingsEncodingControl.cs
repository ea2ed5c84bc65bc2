/*
 * Moves the project's web output settings (HTML cleanup, CSS/JavaScript/HTML compression, BOM
 * writing and text file encoding name) between this control's editors and
 * webProject.SettingsGeneral. InitiallyFillLists fills the encoding combo, FillItemToControls
 * loads the current values into the editors, and FillControlsToItem writes them back and asks the
 * owning form for a rebuild if any value differs. Initialize must be called before
 * FillControlsToItem or any change handler runs, because those use _owner without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Project.Settings.WebSettings
{
    /// <summary>
    /// The Control to edit the web-settings.
    /// </summary>
    public partial class EditWebSettingsEncodingControl : DevExpressXtraUserControlBase
    {
        #region Private fields

        /// <summary>
        /// Receives rebuild requests; set only by Initialize.
        /// </summary>
        private EditWebSettingsForm _owner;

        #endregion

        #region Designer

        /// <summary>
        /// Create the instance of the editor.
        /// </summary>
        public EditWebSettingsEncodingControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Initialize.
        /// </summary>
        /// <param name="owner">The owner-object.</param>
        public void Initialize(EditWebSettingsForm owner)
        {
            _owner = owner;
        }

        #endregion

        #region Propertysheet

        /// <summary>
        /// Re-reads MainHost.Instance.Project on every access, so each read and write in this
        /// control goes to whatever project the host holds at that moment.
        /// </summary>
        private static WebProject webProject => MainHost.Instance.Project;

        #endregion

        #region DoUpdateUI

        /// <summary>
        /// Update the UI.
        /// </summary>
        /// <param name="information">the update-informations.</param>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips the update in the designer, while the host is shutting down, or when the UI
            // update controller rejects this information; only otherwise does the base update run.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || (!this.UuiController.ShouldProcess(information)))
            {
                return;
            }

            base.DoUpdateUI(information);
        }

        #endregion

        #region Event-Handlers

        // ------------------------------------------------------------------------------------------

        /// <summary>
        /// Initially fill the lists.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Collects web names first so that duplicates can be dropped before anything reaches
            // the combo.
            var items = new List<string>();

            // The four common encodings are added first so they head the list; the full system
            // list follows.
            CheckAddEncoding(items, Encoding.UTF8);
            CheckAddEncoding(items, Encoding.Unicode);
            CheckAddEncoding(items, Encoding.UTF32);
            CheckAddEncoding(items, Encoding.Default);

            foreach (var encodingInfo in Encoding.GetEncodings())
            {
                // Encodings already added above are skipped here by name, e.g. UTF-8 returned by
                // GetEncodings has web name "utf-8", which is already in the list from
                // Encoding.UTF8.
                CheckAddEncoding(items, encodingInfo.GetEncoding());
            }

            foreach (var s in items)
            {
                encodingComboBoxEdit.Properties.Items.Add(s);
            }
        }

        /// <summary>
        /// Adds the encoding's WebName unless an identical string is already present; the
        /// comparison is case-sensitive string equality, so the list holds each distinct web name
        /// once in first-seen order.
        /// </summary>
        private static void CheckAddEncoding(ICollection<string> encodings, Encoding encoding)
        {
            if (!encodings.Contains(encoding.WebName))
            {
                encodings.Add(encoding.WebName);
            }
        }


        /// <summary>
        /// Fill the structures from the controls on the UI.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Snapshot of all eight settings as one comma-joined string, compared after the
            // write-back to detect any change; bool values render as "True"/"False", and a null
            // encoding name joins as an empty string, so null and "" count as equal.
            var settingsTextBefore = string.Join(",", new[]
                                           {
                                               webProject.SettingsGeneral.CleanupArticleTextsHtml.ToString(),
                                               webProject.SettingsGeneral.CompressCssFiles.ToString(),
                                               webProject.SettingsGeneral.CompressJavaScriptFiles.ToString(),
                                               webProject.SettingsGeneral.CompressJavaScriptInline.ToString(),
                                               webProject.SettingsGeneral.CompressCssInline.ToString(),
                                               webProject.SettingsGeneral.CompressHtmlFiles.ToString(),
                                               webProject.SettingsGeneral.WriteTextFilesWithBomIfApplicable.ToString(),
                                               webProject.SettingsGeneral.RawWrittenTextFileEncoding
                                           });

            // Writes every editor value back unconditionally; the before/after comparison decides
            // whether this counts as a change.
            webProject.SettingsGeneral.CleanupArticleTextsHtml = optimizeHtmlCodeCheckBox.Checked;
            webProject.SettingsGeneral.CompressCssFiles = compressCssFilesCheckEdit.Checked;
            webProject.SettingsGeneral.CompressJavaScriptFiles = compressJavaScriptFilesCheckEdit.Checked;
            webProject.SettingsGeneral.CompressJavaScriptInline = compressJavaScriptInlineCheckEdit.Checked;
            webProject.SettingsGeneral.CompressCssInline = compressCssInlineCheckEdit.Checked;
            webProject.SettingsGeneral.CompressHtmlFiles = compressHtmlFilesCheckEdit.Checked;
            webProject.SettingsGeneral.WriteTextFilesWithBomIfApplicable = writeBomCheckEdit.Checked;
            // The combo has its text editor disabled, so EditValue is normally one of the web-name
            // strings from InitiallyFillLists or the value loaded in FillItemToControls; a null
            // EditValue is stored as null.
            webProject.SettingsGeneral.RawWrittenTextFileEncoding = (string)encodingComboBoxEdit.EditValue;

            var settingsTextAfter = string.Join(",", new[]
                                            {
                                                webProject.SettingsGeneral.CleanupArticleTextsHtml.ToString(),
                                                webProject.SettingsGeneral.CompressCssFiles.ToString(),
                                                webProject.SettingsGeneral.CompressJavaScriptFiles.ToString(),
                                                webProject.SettingsGeneral.CompressJavaScriptInline.ToString(),
                                                webProject.SettingsGeneral.CompressCssInline.ToString(),
                                                webProject.SettingsGeneral.CompressHtmlFiles.ToString(),
                                                webProject.SettingsGeneral.WriteTextFilesWithBomIfApplicable.ToString(),
                                                webProject.SettingsGeneral.RawWrittenTextFileEncoding
                                            });

            // Example: if only CompressCssFiles goes from False to True, the second field of the
            // two strings differs and a rebuild is requested; identical strings leave the owner
            // untouched.
            if (settingsTextBefore != settingsTextAfter)
                _owner.MarkAsNeedRebuild("Kodierungs-Einstellungen wurden geändert.");
        }


        /// <summary>
        /// Fill the controls from the structures on the Ui.
        /// </summary>
        public override void FillItemToControls()
        {
            base.FillItemToControls();

            // The dynamic settings are reloaded before any general setting is read into the
            // editors.
            webProject.SettingsDynamic.Reload();
            optimizeHtmlCodeCheckBox.Checked = webProject.SettingsGeneral.CleanupArticleTextsHtml;
            compressCssFilesCheckEdit.Checked = webProject.SettingsGeneral.CompressCssFiles;
            compressJavaScriptFilesCheckEdit.Checked = webProject.SettingsGeneral.CompressJavaScriptFiles;
            compressJavaScriptInlineCheckEdit.Checked = webProject.SettingsGeneral.CompressJavaScriptInline;
            compressCssInlineCheckEdit.Checked = webProject.SettingsGeneral.CompressCssInline;
            compressHtmlFilesCheckEdit.Checked = webProject.SettingsGeneral.CompressHtmlFiles;
            writeBomCheckEdit.Checked = webProject.SettingsGeneral.WriteTextFilesWithBomIfApplicable;
            // The stored encoding name is placed into the combo as-is, even if it is not among the
            // listed web names.
            encodingComboBoxEdit.EditValue = webProject.SettingsGeneral.RawWrittenTextFileEncoding;
        }


        // ------------------------------------------------------------------------------------------

        /// <summary>
        /// Handle the event on change-selection for encoding-combobox.
        /// </summary>
        /// <param name="sender">the sender-instance.</param>
        /// <param name="e">the event-parameters.</param>
        private void encodingComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of the encoding selection outside the designer marks the project for a
            // rebuild right away, separately from the comparison in FillControlsToItem.
            if (!DesignModeHelper.IsDesignMode)
            {
                _owner.MarkAsNeedRebuild("Encoding wurde geändert.");
            }
        }

        /// <summary>
        /// Handle the event on change-selection for bom-checkEdit.
        /// </summary>
        /// <param name="sender">the sender-instance.</param>
        /// <param name="e">the event-parameters.</param>
        private void writeBomCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Any toggle of the BOM check box outside the designer marks the project for a rebuild
            // right away.
            if (!DesignModeHelper.IsDesignMode)
            {
                _owner.MarkAsNeedRebuild("BOM-Einstellung wurde geändert.");
            }
        }

        #endregion

        #region Dispose

        // ------------------------------------------------------------------------------------------

        /// <summary>
        /// Dispose.
        /// </summary>
        /// <param name="disposing">Whether or not a manual dispose is performed.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only if it was
            // created; the base class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
