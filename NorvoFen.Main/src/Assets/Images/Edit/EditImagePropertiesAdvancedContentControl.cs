/*
 * Edits an image asset's object ID, UI category, protection flag and compression inside an owning
 * properties form. Initialize must run first, storing the form whose ImageAsset both fill methods
 * read and write. InitiallyFillLists loads the compression choices and the project's existing
 * image category names. FillItemToControls copies asset values into the editors.
 * FillControlsToItem writes them back through checkSetMod, which sets DidChangeSomething when a
 * value differs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Shop.PaymentMethods;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;

namespace NorvoFen.Main.Assets.Images.Edit
{
    public class EditImagePropertiesAdvancedContentControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Set only by Initialize; FillItemToControls and FillControlsToItem dereference it, so
        /// calling them before Initialize throws a NullReferenceException.
        /// </summary>
        private EditImagePropertiesForm _owner;

        private EnumComboBox compressionTypeComboBox;
        private MyTextEdit objectIDTextBox;
        private MyLabelControl myLabelControl7;
        private MyComboBoxEdit categoryComboBox;
        private MyCheckEdit protectFileCheckBox;
        private MyLabelControl labelControl31;
        private MyLabelControl labelControl9;
        private IContainer components = null;

        #region Properties

        /// <summary>
        /// Set by checkSetMod during FillControlsToItem; nothing in this class resets it apart from
        /// the both-null branch below.
        /// </summary>
        public bool DidChangeSomething { get; private set; }

        /// <summary>
        /// Every path returns nev, so callers can assign the result straight back; the call only
        /// records whether nev differs from cur. For example, cur "a" and nev "b" sets the flag;
        /// cur "a" and nev "a" leaves it as it was. For bool or enum arguments the null checks
        /// never match, so Equals decides.
        /// </summary>
        private T checkSetMod<T>(T cur, T nev)
        {
            if (cur == null && nev == null)
            {
                DidChangeSomething = false;
                return nev;
            }

            if (cur == null || nev == null)
            {
                DidChangeSomething = true;
                return nev;
            }

            if (!cur.Equals(nev))
                DidChangeSomething = true;

            return nev;
        }

        #endregion

        #region Initialize

        public void Initialize(EditImagePropertiesForm owner)
        {
            _owner = owner;
        }

        #endregion

        #region DoUpdateUI

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips updates in the designer and during shutdown, where MainHost state may not be
            // usable.
            if (DesignModeHelper.IsDesignMode)
                return;
            if (MainHost.Instance.IsExiting)
                return;

            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);
        }

        #endregion

        #region Lists

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            compressionTypeComboBox.FillList<ImageCompressionType>(false);
            // Offers category names already used by image assets; the category editor still
            // accepts typed text, unlike the compression combo, which disables text editing.
            categoryComboBox.Properties.Items.AddRange(
                MainHost.Instance.Project.AssetManager.GetAllDistinctUICategoryNames(AssetType.Image).Cast<Object>()
                    .ToArray());
        }

        #endregion

        #region Item -> Controls

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            objectIDTextBox.Text = _owner.ImageAsset.ObjectID;
            categoryComboBox.Text = _owner.ImageAsset.UICategoryName;
            protectFileCheckBox.Checked = _owner.ImageAsset.IsNotDeletable;
            compressionTypeComboBox.SetValue(_owner.ImageAsset.Compression);
        }
        #endregion

        #region Controls -> Item

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Text is trimmed before comparison, so a stored "Logo" against an entered "Logo "
            // counts as unchanged.
            _owner.ImageAsset.ObjectID = checkSetMod(_owner.ImageAsset.ObjectID, objectIDTextBox.Text.Trim());
            _owner.ImageAsset.UICategoryName = checkSetMod(_owner.ImageAsset.UICategoryName, categoryComboBox.Text.Trim());
            _owner.ImageAsset.IsNotDeletable = checkSetMod(_owner.ImageAsset.IsNotDeletable, protectFileCheckBox.Checked);
            // With no selection, GetValueOrDefault yields the enum's default value, which is then
            // compared and stored.
            _owner.ImageAsset.Compression = checkSetMod(_owner.ImageAsset.Compression, compressionTypeComboBox.GetValue<ImageCompressionType>().GetValueOrDefault());
        }
        #endregion

        #region CTor

        public EditImagePropertiesAdvancedContentControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            compressionTypeComboBox = new EnumComboBox();
            objectIDTextBox = new MyTextEdit();
            myLabelControl7 = new MyLabelControl();
            categoryComboBox = new MyComboBoxEdit();
            protectFileCheckBox = new MyCheckEdit();
            labelControl31 = new MyLabelControl();
            labelControl9 = new MyLabelControl();
            ((ISupportInitialize)compressionTypeComboBox.Properties).BeginInit();
            ((ISupportInitialize)objectIDTextBox).BeginInit();
            ((ISupportInitialize)objectIDTextBox.Properties).BeginInit();
            ((ISupportInitialize)categoryComboBox.Properties).BeginInit();
            ((ISupportInitialize)protectFileCheckBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // compressionTypeComboBox
            // 
            compressionTypeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            compressionTypeComboBox.CueText = null;
            compressionTypeComboBox.DisplayMember = null;
            compressionTypeComboBox.Location = new Point(106, 88);
            compressionTypeComboBox.Name = "compressionTypeComboBox";
            compressionTypeComboBox.Properties.AllowFocused = false;
            compressionTypeComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            compressionTypeComboBox.Properties.Appearance.Options.UseFont = true;
            compressionTypeComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            compressionTypeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            compressionTypeComboBox.Properties.AutoHeight = false;
            compressionTypeComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            compressionTypeComboBox.Properties.DropDownRows = 20;
            compressionTypeComboBox.Properties.NullValuePrompt = null;
            compressionTypeComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            compressionTypeComboBox.Size = new Size(196, 30);
            compressionTypeComboBox.TabIndex = 14;
            // 
            // objectIDTextBox
            // 
            objectIDTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            objectIDTextBox.CueText = null;
            objectIDTextBox.Location = new Point(106, 37);
            objectIDTextBox.Name = "objectIDTextBox";
            objectIDTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            objectIDTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            objectIDTextBox.Properties.Appearance.Options.UseFont = true;
            objectIDTextBox.Properties.Appearance.Options.UseForeColor = true;
            objectIDTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            objectIDTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            objectIDTextBox.Properties.AutoHeight = false;
            objectIDTextBox.Properties.NullValuePrompt = null;
            objectIDTextBox.Size = new Size(196, 30);
            objectIDTextBox.TabIndex = 11;
            // 
            // myLabelControl7
            // 
            myLabelControl7.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl7.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            myLabelControl7.Appearance.Options.UseFont = true;
            myLabelControl7.Appearance.Options.UseForeColor = true;
            myLabelControl7.IsGrayed = false;
            myLabelControl7.Location = new Point(0, 93);
            myLabelControl7.Name = "myLabelControl7";
            myLabelControl7.Size = new Size(98, 19);
            myLabelControl7.TabIndex = 12;
            myLabelControl7.Text = "&Komprimierung:";
            // 
            // categoryComboBox
            // 
            categoryComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            categoryComboBox.CueText = null;
            categoryComboBox.DisplayMember = null;
            categoryComboBox.Location = new Point(106, 0);
            categoryComboBox.Name = "categoryComboBox";
            categoryComboBox.Properties.AllowFocused = false;
            categoryComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            categoryComboBox.Properties.Appearance.Options.UseFont = true;
            categoryComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            categoryComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            categoryComboBox.Properties.AutoHeight = false;
            categoryComboBox.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            categoryComboBox.Properties.DropDownRows = 20;
            categoryComboBox.Properties.NullValuePrompt = null;
            categoryComboBox.Size = new Size(196, 30);
            categoryComboBox.TabIndex = 9;
            // 
            // protectFileCheckBox
            // 
            protectFileCheckBox.Location = new Point(106, 125);
            protectFileCheckBox.Name = "protectFileCheckBox";
            protectFileCheckBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            protectFileCheckBox.Properties.Appearance.Options.UseFont = true;
            protectFileCheckBox.Properties.AutoWidth = true;
            protectFileCheckBox.Properties.Caption = "Bild schützen";
            protectFileCheckBox.Size = new Size(103, 19);
            protectFileCheckBox.TabIndex = 13;
            // 
            // labelControl31
            // 
            labelControl31.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl31.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl31.Appearance.Options.UseFont = true;
            labelControl31.Appearance.Options.UseForeColor = true;
            labelControl31.IsGrayed = false;
            labelControl31.Location = new Point(0, 5);
            labelControl31.Name = "labelControl31";
            labelControl31.Size = new Size(61, 19);
            labelControl31.TabIndex = 8;
            labelControl31.Text = "&Kategorie:";
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl9.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl9.Appearance.Options.UseFont = true;
            labelControl9.Appearance.Options.UseForeColor = true;
            labelControl9.IsGrayed = false;
            labelControl9.Location = new Point(0, 42);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new Size(64, 19);
            labelControl9.TabIndex = 10;
            labelControl9.Text = "Objekt-ID:";
            // 
            // EditImagePropertiesAdvancedContentControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(compressionTypeComboBox);
            Controls.Add(objectIDTextBox);
            Controls.Add(myLabelControl7);
            Controls.Add(categoryComboBox);
            Controls.Add(protectFileCheckBox);
            Controls.Add(labelControl31);
            Controls.Add(labelControl9);
            Name = "EditImagePropertiesAdvancedContentControl";
            Size = new Size(302, 155);
            ((ISupportInitialize)compressionTypeComboBox.Properties).EndInit();
            ((ISupportInitialize)objectIDTextBox.Properties).EndInit();
            ((ISupportInitialize)objectIDTextBox).EndInit();
            ((ISupportInitialize)categoryComboBox.Properties).EndInit();
            ((ISupportInitialize)protectFileCheckBox.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
