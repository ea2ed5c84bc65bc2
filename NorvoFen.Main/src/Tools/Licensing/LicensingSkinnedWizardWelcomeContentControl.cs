/*
 * Provides the welcome page of a licensing wizard: a license key box, an icon showing whether the
 * key is valid, an edition label, a buy link and a deactivate link. Editing the key box calls
 * PerformUpdateUI, and UpdateWelcomePage, given a LicenseManager, sets the icon and then refreshes
 * the label, which checks the key again with a LicenseManager of its own. TextEditLicenseKeyValue
 * is how the code reads and writes the key, keeping a freeware key in the box's Tag instead of its
 * text. The two links hand off to the host's online command and to
 * LicenseDeactivationUIController.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using LicenseManager = NorvoFen.LicensingV16.LicenseManager;

namespace NorvoFen.Main.Tools.Licensing
{
    public class LicensingSkinnedWizardWelcomeContentControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Foreground colors of the validity icon: green for a valid key, red for a rejected one.
        /// </summary>
        public static readonly Color OkColor = Color.FromArgb(106, 188, 87);
        public static readonly Color ErrorColor = Color.FromArgb(228, 87, 74);

        private MyColoredHyperLinkEdit buttonDeactivate;
        private MyHyperLinkEdit hyperLinkEditBuyNow;
        private MyLabelControl labelLicensedVersion;
        private MyTextEdit textEditLicenseKey;
        private SvgImageCollection imageCollection;
        private MySimpleSvgPictureControl pictureBoxKeyValid;
        private IContainer components = null;

        public LicensingSkinnedWizardWelcomeContentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base update runs only if none of the three guards returns first: not in the
        /// designer, the host is not exiting, and UuiController accepts the information.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
                return;
            if (MainHost.Instance.IsExiting)
                return;
            if (! UuiController.ShouldProcess(information))
                return;
            base.DoUpdateUI(information);
        }

        public void Init()
        {
        }

        /// <summary>
        /// Reads the key the user typed, or, when the box is empty, the freeware license held in
        /// Tag. Whitespace is stripped, so a key pasted with spaces or line breaks still compares
        /// equal.
        /// </summary>
        internal string TextEditLicenseKeyValue
        {
            get
            {
                var key = textEditLicenseKey.Text.RemoveWhitespace();
                // A Tag that is not a string counts as empty here.
                var tag = (textEditLicenseKey.Tag as string ?? string.Empty).RemoveWhitespace();
                if (string.IsNullOrEmpty(key) && string.IsNullOrEmpty(tag))
                {
                    // Fills Tag with the freeware license the first time both the box and Tag are
                    // empty. After that this getter never returns an empty string.
                    textEditLicenseKey.Tag = tag = LicenseManager.GetFreewareLicense();
                }
                // The typed key wins over Tag. For example, box "AB12" with a freeware key in Tag
                // returns "AB12", while an empty box returns the Tag key.
                return string.IsNullOrEmpty(key) ? tag : key;
            }
            // A freeware key is kept in Tag with the box left blank, so the cue text shows instead
            // of the free key. Any other key goes into the box and clears Tag, so the two never
            // both hold a key.
            set
            {
                // Null, empty or whitespace-only input clears both text and Tag, so the next read
                // falls back to the freeware license again.
                if (string.IsNullOrWhiteSpace(value))
                {
                    textEditLicenseKey.Text = null;
                    textEditLicenseKey.Tag = null;
                    return;
                }
                value = value.RemoveWhitespace();
                // Whitespace is stripped before the freeware test, so a spaced copy of the free
                // key is still recognised and moved into Tag.
                if (LicenseManager.IsFreewareLicense(value))
                {
                    textEditLicenseKey.Text = null;
                    textEditLicenseKey.Tag = value;
                    return;
                }
                textEditLicenseKey.Text = value;
                textEditLicenseKey.Tag = null;
            }
        }

        /// <summary>
        /// The icon follows the validity reported by lm, while the label comes from
        /// updateVersionName's own validation of the current key.
        /// </summary>
        internal void UpdateWelcomePage(LicenseManager lm)
        {
            if (lm.IsLicenseKeyValid)
                setOKImage();
            else
            {
                // An invalid key with an empty box shows no icon. The stop icon appears only when
                // the user has actually typed something.
                if (string.IsNullOrWhiteSpace(textEditLicenseKey.Text.RemoveWhitespace()))
                    setNoImage();
                else
                    setErrorImage();
            }
            // Runs on every branch, so the edition label follows the icon even when the key is
            // invalid.
            updateVersionName();
        }

        private void setOKImage()
        {
            var colors = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;
            // Index 0 is the "check" image and index 1 the "stop" image, in the order
            // InitializeComponent adds them. Reordering those Add calls swaps the icons.
            pictureBoxKeyValid.SvgImage = imageCollection[0];
            pictureBoxKeyValid.ImageForeColor = OkColor;
            // The background comes from the current skin rather than from the designer's fixed
            // value, so the icon blends into the dialog under any skin.
            pictureBoxKeyValid.BackColor = colors.DialogBackgroundColor;
            pictureBoxKeyValid.ImageBackColor = colors.DialogBackgroundColor;
            pictureBoxKeyValid.Visible = true;
        }

        private void setErrorImage()
        {
            var colors = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;
            // Index 1 is the stop image. Its background follows the skin, as in setOKImage.
            pictureBoxKeyValid.SvgImage = imageCollection[1];
            pictureBoxKeyValid.ImageForeColor = ErrorColor;
            pictureBoxKeyValid.BackColor = colors.DialogBackgroundColor;
            pictureBoxKeyValid.ImageBackColor = colors.DialogBackgroundColor;
            pictureBoxKeyValid.Visible = true;
        }

        private void setNoImage()
        {
            // Only hides the control. The last image stays set and is replaced by the next call to
            // setOKImage or setErrorImage.
            pictureBoxKeyValid.Visible = false;
        }

        private void updateVersionName()
        {
            string versionName;
            // Uses a separate LicenseManager to validate the current key, so the manager passed to
            // UpdateWelcomePage is left unchanged.
            var lm = new LicenseManager();
            lm.Initialize(MainHost.Instance);
            // Reading TextEditLicenseKeyValue may store the freeware license in Tag, so an empty
            // box validates the freeware key here instead of an empty string.
            lm.SetLicenseKey(TextEditLicenseKeyValue);
            if (lm.IsLicenseKeyValid)
                versionName = string.Format(Resources.VersionName, RuntimeBaseConfiguration.ApplicationTitle, lm.CurrentVersion.Name);
            else
            {
                // When the key is not valid for this version but matches a previous version, the
                // label shows that version's text. Otherwise the label is cleared.
                if (LicensePreviousVersionChecker.IsPrevVersion(TextEditLicenseKeyValue, out var prevVersion))
                    versionName = prevVersion;
                else
                    versionName = string.Empty;
            }
            labelLicensedVersion.Text = versionName;
        }

        /// <summary>
        /// Shows or hides the buy link. The deactivate link is not touched here.
        /// </summary>
        public void SetBuyLinkVisibility(bool visible)
        {
            hyperLinkEditBuyNow.Visible = visible;
        }

        public void SelectControl()
        {
            // Moves focus to the key box so the user can type a key at once.
            textEditLicenseKey.Select();
        }

        private void hyperLinkEditBuyNow_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marking the event handled skips the editor's own link handling. The host then runs
            // the "BuyFromFreewareVersion" online command instead.
            e.Handled = true;
            MainHost.Instance.ExecuteOnlineCommand("BuyFromFreewareVersion", null);
        }

        private void buttonDeactivate_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            // If the user declines the confirmation, neither the form nor the license is touched.
            if (LicenseDeactivationUIController.QueryConfirmDeactivate())
            {
                // The wizard form is closed with Cancel before deactivating, and pending messages
                // are pumped so it is gone before Deactivate runs. Without a parent form,
                // deactivation still happens.
                var form = FindForm();
                if (form != null)
                {
                    form.DialogResult = DialogResult.Cancel;
                    form.Close();
                    Application.DoEvents();
                }
                LicenseDeactivationUIController.Deactivate();
            }
        }

        /// <summary>
        /// Wired to EditValueChanged, so every keystroke triggers a UI update.
        /// </summary>
        private void textEditLicenseKey_TextChanged(object sender, System.EventArgs e)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Disposing components also frees imageCollection, which InitializeComponent creates with
        /// that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls between BeginInit/EndInit and SuspendLayout/ResumeLayout
        /// calls. The key box upper-cases typed input, and its EditValueChanged event is wired to
        /// textEditLicenseKey_TextChanged. The deactivate link starts hidden. The picture box
        /// starts with a designer image and fixed colors until one of the set…Image methods
        /// replaces them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(LicensingSkinnedWizardWelcomeContentControl));
            buttonDeactivate = new MyColoredHyperLinkEdit();
            hyperLinkEditBuyNow = new MyHyperLinkEdit();
            labelLicensedVersion = new MyLabelControl();
            textEditLicenseKey = new MyTextEdit();
            imageCollection = new SvgImageCollection(components);
            pictureBoxKeyValid = new MySimpleSvgPictureControl();
            ((ISupportInitialize)buttonDeactivate.Properties).BeginInit();
            ((ISupportInitialize)hyperLinkEditBuyNow.Properties).BeginInit();
            ((ISupportInitialize)textEditLicenseKey).BeginInit();
            ((ISupportInitialize)textEditLicenseKey.Properties).BeginInit();
            ((ISupportInitialize)imageCollection).BeginInit();
            SuspendLayout();
            // 
            // buttonDeactivate
            // 
            buttonDeactivate.AllowAutoWidth = true;
            buttonDeactivate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonDeactivate.CausesValidation = false;
            buttonDeactivate.EditValue = "Deaktivieren";
            buttonDeactivate.HoverColor = Color.Empty;
            buttonDeactivate.Location = new Point(0, 115);
            buttonDeactivate.Name = "buttonDeactivate";
            buttonDeactivate.Properties.AllowFocused = false;
            buttonDeactivate.Properties.Appearance.BackColor = Color.Transparent;
            buttonDeactivate.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonDeactivate.Properties.Appearance.ForeColor = SystemColors.ControlText;
            buttonDeactivate.Properties.Appearance.Options.UseBackColor = true;
            buttonDeactivate.Properties.Appearance.Options.UseFont = true;
            buttonDeactivate.Properties.Appearance.Options.UseForeColor = true;
            buttonDeactivate.Properties.BorderStyle = BorderStyles.NoBorder;
            buttonDeactivate.Properties.ReadOnly = true;
            buttonDeactivate.Size = new Size(116, 24);
            buttonDeactivate.TabIndex = 26;
            buttonDeactivate.TabStop = false;
            buttonDeactivate.ToolTip = "Lizenz deaktivieren";
            buttonDeactivate.Visible = false;
            buttonDeactivate.OpenLink += buttonDeactivate_OpenLink;
            // 
            // hyperLinkEditBuyNow
            // 
            hyperLinkEditBuyNow.AllowAutoWidth = true;
            hyperLinkEditBuyNow.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            hyperLinkEditBuyNow.CausesValidation = false;
            hyperLinkEditBuyNow.EditValue = "Noch keine Lizenz? Jetzt eine kaufen!";
            hyperLinkEditBuyNow.HoverColor = Color.Empty;
            hyperLinkEditBuyNow.Location = new Point(0, 145);
            hyperLinkEditBuyNow.Name = "hyperLinkEditBuyNow";
            hyperLinkEditBuyNow.Properties.AllowFocused = false;
            hyperLinkEditBuyNow.Properties.Appearance.BackColor = Color.Transparent;
            hyperLinkEditBuyNow.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            hyperLinkEditBuyNow.Properties.Appearance.ForeColor = Color.FromArgb(0, 98, 163);
            hyperLinkEditBuyNow.Properties.Appearance.Options.UseBackColor = true;
            hyperLinkEditBuyNow.Properties.Appearance.Options.UseFont = true;
            hyperLinkEditBuyNow.Properties.Appearance.Options.UseForeColor = true;
            hyperLinkEditBuyNow.Properties.BorderStyle = BorderStyles.NoBorder;
            hyperLinkEditBuyNow.Properties.ReadOnly = true;
            hyperLinkEditBuyNow.Size = new Size(308, 24);
            hyperLinkEditBuyNow.TabIndex = 28;
            hyperLinkEditBuyNow.OpenLink += hyperLinkEditBuyNow_OpenLink;
            // 
            // labelLicensedVersion
            // 
            labelLicensedVersion.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelLicensedVersion.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelLicensedVersion.Appearance.Options.UseFont = true;
            labelLicensedVersion.Appearance.Options.UseForeColor = true;
            labelLicensedVersion.IsGrayed = true;
            labelLicensedVersion.Location = new Point(0, 37);
            labelLicensedVersion.Name = "labelLicensedVersion";
            labelLicensedVersion.Size = new Size(104, 19);
            labelLicensedVersion.TabIndex = 29;
            labelLicensedVersion.Text = "<Version name>";
            // 
            // textEditLicenseKey
            // 
            textEditLicenseKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textEditLicenseKey.CueText = "Lizenznummer";
            textEditLicenseKey.Location = new Point(0, 0);
            textEditLicenseKey.Name = "textEditLicenseKey";
            textEditLicenseKey.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            textEditLicenseKey.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            textEditLicenseKey.Properties.Appearance.Options.UseFont = true;
            textEditLicenseKey.Properties.Appearance.Options.UseForeColor = true;
            textEditLicenseKey.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            textEditLicenseKey.Properties.AppearanceDisabled.Options.UseForeColor = true;
            textEditLicenseKey.Properties.AutoHeight = false;
            textEditLicenseKey.Properties.CharacterCasing = CharacterCasing.Upper;
            textEditLicenseKey.Properties.NullValuePrompt = null;
            textEditLicenseKey.Size = new Size(335, 30);
            textEditLicenseKey.TabIndex = 27;
            textEditLicenseKey.EditValueChanged += textEditLicenseKey_TextChanged;
            // 
            // imageCollection
            // 
            imageCollection.ImageSize = new Size(24, 24);
            imageCollection.Add("check", (SvgImage)resources.GetObject("imageCollection.check"));
            imageCollection.Add("stop", (SvgImage)resources.GetObject("imageCollection.stop"));
            // 
            // pictureBoxKeyValid
            // 
            pictureBoxKeyValid.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBoxKeyValid.ColorMode = MySimpleSvgPictureColorMode.Default;
            pictureBoxKeyValid.Cursor = Cursors.Default;
            pictureBoxKeyValid.DrawImageSize = new Size(24, 24);
            pictureBoxKeyValid.ImageBackColor = Color.FromArgb(250, 250, 250);
            pictureBoxKeyValid.ImageForeColor = Color.FromArgb(106, 106, 106);
            pictureBoxKeyValid.Location = new Point(338, 3);
            pictureBoxKeyValid.Name = "pictureBoxKeyValid";
            pictureBoxKeyValid.Size = new Size(24, 24);
            pictureBoxKeyValid.SvgImage = (SvgImage)resources.GetObject("pictureBoxKeyValid.SvgImage");
            pictureBoxKeyValid.TabIndex = 31;
            pictureBoxKeyValid.Text = "mySimpleSvgPictureControl1";
            // 
            // LicensingSkinnedWizardWelcomeContentControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(pictureBoxKeyValid);
            Controls.Add(buttonDeactivate);
            Controls.Add(hyperLinkEditBuyNow);
            Controls.Add(labelLicensedVersion);
            Controls.Add(textEditLicenseKey);
            Name = "LicensingSkinnedWizardWelcomeContentControl";
            Size = new Size(362, 169);
            ((ISupportInitialize)buttonDeactivate.Properties).EndInit();
            ((ISupportInitialize)hyperLinkEditBuyNow.Properties).EndInit();
            ((ISupportInitialize)textEditLicenseKey.Properties).EndInit();
            ((ISupportInitialize)textEditLicenseKey).EndInit();
            ((ISupportInitialize)imageCollection).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
