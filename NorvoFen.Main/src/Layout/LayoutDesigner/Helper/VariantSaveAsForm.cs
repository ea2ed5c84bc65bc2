/*
 * Runs a dialog for choosing a new name and an optional colour for a layout variant. Initialize
 * must be called before the form is shown, because it supplies the variant, the initial name and
 * the forbidden names that DoUpdateUI reads. Loading the form, editing the text and changing the
 * colour each call PerformUpdateUI, which decides whether the OK button is enabled. The colour
 * lives in guiColorEdit as an HTML string, and Empty or Transparent counts as no colour. Clicking
 * OK saves the chosen colour under a fixed key.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using ZetaLongPaths;
using EltaTor.Tools.Storage;
using EltaTor.Logging;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using ZetaColorTools;
using System.Windows.Forms.Layout;
using EltaTor.Common;

namespace NorvoFen.Main.Layout.LayoutDesigner.Helper
{
    public partial class VariantSaveAsForm : DevExpressXtraFormBase
    {
        #region Members
        /// <summary>
        /// Set by the colour editor's change event and cleared at the end of Initialize, so OK can
        /// be enabled when only the colour changed.
        /// </summary>
        bool _didChangeColor = false;
        /// <summary>
        /// Compared case-insensitively with the sanitised NewName.
        /// </summary>
        ICollection<string> _forbiddenNames;
        NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout _layout;
        LayoutVariant _layoutVariant;
        /// <summary>
        /// Captured before the suffix is added. OK stays disabled while the name matches it,
        /// ignoring case, unless the colour changed.
        /// </summary>
        string _initialFolderName;
        #endregion

        public VariantSaveAsForm() : base()
        {
            InitializeComponent();
            // Transparent stands for "no colour", and the extra "Keine" button sets Transparent,
            // which selectedColor reads back as null.
            if (!DesignModeHelper.IsDesignMode)
            {
                // FÜR DESIGNER NICHT!
                guiColorEdit.NullColor = Color.Transparent;
                guiColorEdit.SetAdditionalButtonText("Keine", Color.Transparent);
            }

        }

        #region Topic: Methods
        public void Initialize(string dialogTitle, string okButtonCaption, int okButtonWidthAdd,
            NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout, LayoutVariant layoutVariant, ICollection<string> forbiddenNames, string nameSuffix = "")
        {
            Text = dialogTitle;
            buttonOK.Text = okButtonCaption;
            // Widening the button and moving it left by the same amount keeps its right edge
            // fixed. Example: width 93+20=113 and Left 109-20=89, so the right edge stays at 202.
            buttonOK.Width += okButtonWidthAdd;
            buttonOK.Left -= okButtonWidthAdd;

            _layout = layout;
            _layoutVariant = layoutVariant;
            _forbiddenNames = forbiddenNames;

            _initialFolderName = layoutVariant.FolderNameIntelligent;
            // Example: "Blau" with suffix "Kopie" gives "Blau Kopie". With the empty default
            // suffix, "Blau " is trimmed to "Blau".
            nameTextBox.Text = (layoutVariant.FolderNameIntelligent + " " + nameSuffix).Trim();
            selectedColor = layoutVariant.GuiColor;

            // Cleared after the initial colour is assigned, so loading the variant's own colour
            // does not count as a change.
            _didChangeColor = false;
        }

        public string NewName
        {
            // Trimmed, then passed through MakeValidFolderName, so all checks in DoUpdateUI use
            // the sanitised name.
            get { return ProducerStringHelper.MakeValidFolderName(nameTextBox.Text.Trim()); }
        }
        public Color? NewColor
        {
            get { return selectedColor; }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                string nn = NewName;
                // Example: initial name "Blau" and forbidden names {"Rot"}. Typing "blau" without
                // a colour change leaves OK disabled, "ROT" leaves it disabled, and "Grün" enables
                // it.
                buttonOK.Enabled =
                    !string.IsNullOrEmpty(NewName) &&
                    (!(nn.EqualsNoCase(_initialFolderName)) || _didChangeColor) &&
                    _forbiddenNames.None(n => n.EqualsNoCase(nn));
            }
        }

        #endregion

        #region Topic: Form Handling
        private void CopyLayoutNewNameForm_Load(object sender, EventArgs e)
        {
            CenterToParent();
            InitiallyFillLists();
            FillItemToControls();
            // Runs last so the OK button's state reflects the controls once they are filled.
            PerformUpdateUI();
        }

        private void CopyLayoutNewNameForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// HTML form of selectedColor. Null when there is no colour, and an empty string sets no
        /// colour.
        /// </summary>
        private string selectedColorHtml
        {
            get
            {
                var c = selectedColor;
                if (c == null)
                    return null;
                else
                    return ColorConvertingHelper.Instance.ConvertColorToHtmlColor(c.Value);
            }
            set
            {
                Color? c;
                if (!string.IsNullOrEmpty(value))
                    c = ColorConvertingHelper.Instance.ConvertHtmlColorToColor(value);
                else
                    c = null;

                this.selectedColor = c;
            }
        }

        Color? selectedColor
        {
            get
            {
                var c = ColorConvertingHelper.Instance.ConvertHtmlColorToColor(guiColorEdit.ControlValue as string);
                // Empty and Transparent both map to null, so the "Keine" choice and the NullColor
                // give the same result as an empty editor.
                return ((c.HasValue && c != System.Drawing.Color.Empty && c != System.Drawing.Color.Transparent) ? c : null);
            }

            set
            {
                // Mirrors the getter: null, Empty and Transparent all clear the editor rather than
                // store a colour string.
                if (!value.HasValue || value == System.Drawing.Color.Empty || value == System.Drawing.Color.Transparent)
                {
                    guiColorEdit.ControlValue = null;
                }
                else
                {
                    guiColorEdit.ControlValue = ColorConvertingHelper.Instance.ConvertColorToHtmlColor(value.Value);
                }
            }
        }
        #endregion

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Stores the chosen colour, or null, under a fixed key. The form is then closed by the
            // button's DialogResult of OK.
            PersistanceHelper.SaveValue("VariantSaveAs.GuiColor", this.selectedColorHtml);
        }

        private void guiColorEdit_EditControlValueChanged(object sender, EditControlValueChangedEventArgs e)
        {
            // Any change counts, even one back to the starting colour.
            _didChangeColor = true;
            PerformUpdateUI();
        }
    }
}
