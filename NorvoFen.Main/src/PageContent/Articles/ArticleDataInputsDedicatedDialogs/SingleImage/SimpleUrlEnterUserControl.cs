using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.Html.Helper.ImageLinkAdjustment;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using EltaTor.WinForms.Common;
using NorvoFen.RuntimeGui.MiscControls;
using DevExpress.XtraEditors.Controls;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage
{
    /// <summary>
    /// The control keeps two objects: _information holds the caller's settings and the URL the
    /// picker opens on, and _result holds the value being edited.
    /// </summary>
    [Designer(typeof(MySingleLineInputCustomerDesigner))]
    public class SimpleUrlEnterUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
    {
        protected override Padding DefaultMargin => MyTextEdit.DefMargin;

        /// <summary>
        /// InitializeComponent builds the box and its two buttons. The skin settings that follow
        /// apply only at run time, so the designer keeps the values set in InitializeComponent.
        /// </summary>
        public SimpleUrlEnterUserControl()
        {
            // Default objects let ControlValue and DoUpdateUI read fields before Initialize is
            // called.
            _information = new UrlEnterInformation();
            _result = new UrlEnterResult();

            components = null;
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // The control's background takes the skin's disabled text-edit colour, matching
                // the read-only box.
                BackColor = ProducerSkinManager
                    .Instance
                    .CurrentSkin
                    .DialogElementAppearanceInfos
                    .TextBoxAppearanceInfos
                    .DisabledTextEditBackgroundColor;
                // The caret is hidden and the cursor set to a hand so the box reads as clickable,
                // not as an editable field.
                urlTextBox.Cursor = Cursors.Hand;
                urlTextBox.DoHideCaret();

                // The box is read-only and acts as a button. Any selection the mouse makes is
                // dropped straight away so the text never appears highlighted.
                urlTextBox.Click += (sender, args) => { urlTextBox.SelectionLength = 0; };
                urlTextBox.MouseClick += (sender, args) => { urlTextBox.SelectionLength = 0; };
                urlTextBox.DoubleClick += (sender, args) => { urlTextBox.SelectionLength = 0; };
                urlTextBox.MouseLeave += (sender, args) => { urlTextBox.SelectionLength = 0; };
                urlTextBox.MouseUp += (sender, args) => { urlTextBox.SelectionLength = 0; };
                urlTextBox.MouseMove += (sender, args) => { urlTextBox.SelectionLength = 0; };

                // This matches the height that the MinimumSize and MaximumSize overrides report.
                Height = ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel;
            }
        }

        /// <summary>
        /// Initialize stores the caller's object itself, so later writes from ControlValue or a
        /// confirmed picker also change the caller's instance.
        /// </summary>
        private UrlEnterInformation _information;
        /// <summary>
        /// Replaced by a new object when the picker closes with OK, and returned as the same
        /// instance by GetResult.
        /// </summary>
        private UrlEnterResult _result;
        private IContainer components;
        /// <summary>
        /// The URL that checkSetText last accepted, used to skip refreshes when nothing changed.
        /// </summary>
        private string _lastEditUrl;
        /// <summary>
        /// True only while checkSetText writes the box text.
        /// </summary>
        private bool _noChangeHandle;
        private bool _urlManuallyChanged;
        private MyButtonEdit urlTextBox;
        /// <summary>
        /// Set by the glyph button so the text box Click that follows does not open the picker
        /// again.
        /// </summary>
        private bool _ignoreNextClick;

        /// <summary>
        /// Unlike SetCueText, this setter passes the value through unchanged, including blank
        /// values.
        /// </summary>
        public string CueText
        {
            get { return urlTextBox.CueText; }
            set { urlTextBox.CueText = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            // The height is pinned to the skin's single-line height, whatever the designer sets.
            // Width may range up to 4096.
            get { return new Size(4096, ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel); }
            set { base.MaximumSize = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            // The getter ignores what the setter stores, so the 100 set in InitializeComponent
            // reads back as width 10.
            get { return new Size(10, ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel); }
            set { base.MinimumSize = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ControlValue
        {
            get { return _result.Url; }
            set
            {
                // The value is written to both the result and the information, so a later picker
                // opens on the same URL. Null becomes whatever ConvertHelper.ToString returns.
                _result.Url = ConvertHelper.ToString(value);
                _information.Url = ConvertHelper.ToString(value);
                // Refreshes the box text and the clear button's visibility for the new value.
                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Set by every text change and never reset in this control.
        /// </summary>
        public bool IsModified { get; set; }

        public void Initialize(UrlEnterInformation information)
        {
            _information = information;
            // Copies the values field by field, so _result stays a separate object from the
            // caller's information.
            _result.Url = _information.Url;
            _result.NoFollow = _information.NoFollow;
            _result.Target = _information.Target;

            // Image links are adjusted in Stop mode before they are shown or edited.
            _result.Url = ImageLinkHtmlEditingAdjuster.AdjustImageLinks(_result.Url, ImageLinkAdjustmentStartStopMode.Stop, null);

            if (string.IsNullOrEmpty(_information.Target))
            {
                _result.NewWindow = false;
            }
            else
            {
                // Both "_blank" and "_new" count as a new window after trimming and lowercasing,
                // so " _NEW " gives true. Any other target gives false.
                string neewTarget = _information.Target.Trim().ToLowerInvariant();
                _result.NewWindow = neewTarget == "_blank" || neewTarget == "_new";
            }

            // Calling checkSetText here sets the box text without depending on DoUpdateUI's
            // design-mode, exit and controller checks.
            checkSetText();
            PerformUpdateUI(null);
        }

        public UrlEnterResult GetResult()
        {
            // Closing with no URL clears all three fields: URL and target become null and
            // no-follow becomes false. Otherwise the target is "_blank" for a new window and an
            // empty string for none.
            _result.Url = _result.ClosedWithNoUrl ? null : _result.Url;
            _result.Target = _result.ClosedWithNoUrl ? null : _result.NewWindow ? "_blank" : string.Empty;
            _result.NoFollow = _result.ClosedWithNoUrl ? false : _result.NoFollow;
            // The same object the control keeps editing is returned, so a later edit or picker OK
            // also changes what the caller holds, unless the picker replaces it.
            return _result;
        }

        public void SetCueText(string cueText)
        {
            // Blank or whitespace-only cue text is ignored and the current cue is kept.
            if (!string.IsNullOrWhiteSpace(cueText)) urlTextBox.CueText = cueText.Trim();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // UI updates are skipped in the designer, during shutdown, and when the controller
            // filters them out.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                // The text is refreshed first, so the clear button's visibility is decided from
                // the updated box text.
                checkSetText();

                // The clear button appears only if the caller allows it and some text is shown.
                urlTextBox.Properties.Buttons[0].Visible = _information.HasNoLinkButton && !string.IsNullOrWhiteSpace(urlTextBox.Text);
            }
        }

        private void checkSetText()
        {
            // The box is refreshed only when the stored URL differs from the last one shown. When
            // either is empty, the displayed text is compared directly instead, so clearing still
            // updates the box.
            bool setText = _lastEditUrl != _result.Url;
            if ((!setText && string.IsNullOrEmpty(_lastEditUrl)) || string.IsNullOrEmpty(_result.Url))
            {
                setText = tryConvertToInternalUrl(urlTextBox.Text) != _result.Url;
            }
            if (setText)
            {
                // Recorded before the box is written, so the next call compares against this
                // value.
                _lastEditUrl = _result.Url;

                string showUrl = urlTextBox.Text;
                string correctUrl = tryConvertToBeautyUrl(_result.Url);
                if (showUrl != correctUrl)
                {
                    // The box shows a readable name rather than the stored URL. This guard stops
                    // urlTextBox_TextChanged from writing that name back into _result.Url.
                    _noChangeHandle = true;
                    try
                    {
                        urlTextBox.Text = correctUrl;
                    }
                    finally
                    {
                        _noChangeHandle = false;
                    }
                }
            }
        }

        private static string tryConvertToBeautyUrl(string internalUrl)
        {
            if (string.IsNullOrEmpty(internalUrl)) return internalUrl;

            if (internalUrl.StartsWith("oid://", StringComparison.Ordinal))
            {
                return WebHelper.GetUserReadableObjectName(internalUrl, MainHost.Instance.Project);
            }

            return internalUrl;
        }

        /// <summary>
        /// Returns its input unchanged, so checkSetText compares the displayed text directly with
        /// the stored URL.
        /// </summary>
        private static string tryConvertToInternalUrl(string beautyUrl)
        {
            return beautyUrl;
        }

        /// <summary>
        /// Raised from urlTextBox_TextChanged, which is wired to the box's EditValueChanged.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Gives the control its first display refresh once it loads at run time.
        /// </summary>
        private void SimpleUrlEnterUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                PerformUpdateUI(null);
            }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // When the glyph button has just opened the picker, the Click that follows is skipped
            // once.
            if (!_ignoreNextClick)
            {
                // The using block disposes the dialog after ShowDialog returns, whatever the
                // result.
                using (var dlg = new SelectInsertUrlHyperLinkForm())
                {
                    // The picker works on a copy with the clear button hidden, so _information is
                    // left unchanged if the picker is cancelled.
                    dlg.Initialize(new UrlEnterInformation(_information) { HasNoLinkButton = false });
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // The result object is replaced only on OK. Cancel leaves the current URL,
                        // target and no-follow flag as they were.
                        _result = dlg.GetResult();
                        _information.Url = _result.Url;
                        _information.Target = _result.Target;
                        _information.NoFollow = _result.NoFollow;
                        PerformUpdateUI(null);
                    }
                }
            }

            // Cleared on every click, so a skip set by the glyph button applies only to the single
            // Click that follows it.
            _ignoreNextClick = false;
        }

        /// <summary>
        /// Wired to the box's EditValueChanged, so it fires for text set by checkSetText as well as
        /// for edits.
        /// </summary>
        private void urlTextBox_TextChanged(object sender, EventArgs e)
        {
            IsModified = true;

            // Only user edits copy the box text into the result. Text written by checkSetText is
            // display-only and is skipped.
            if (!_noChangeHandle)
            {
                string showUrl = urlTextBox.Text;
                _urlManuallyChanged = true;
                _result.Url = showUrl;
            }
            // Raised for programmatic text changes as well, and IsModified is set in both cases.
            OnValueChanged(EventArgs.Empty);
        }

        private void OnValueChanged(EventArgs args)
        {
            // With no subscribers nothing is raised.
            ValueChanged?.Invoke(this, args);
        }

        /// <summary>
        /// Delete clears the value and Glyph opens the picker. Any other button kind only triggers
        /// the refresh at the end.
        /// </summary>
        private void urlTextBox_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Delete:
                    // Sets the URL on both the result and the information. The target and
                    // no-follow flag keep their values.
                    ControlValue = null;
                    break;
                case ButtonPredefines.Glyph:
                    buttonSelect_Click(null, null);
                    // Set after the picker has closed. The same mouse press also raises the text
                    // box Click, which would otherwise open the picker a second time.
                    _ignoreNextClick = true;
                    break;
            }
            // Runs after either case, so the clear button hides as soon as the box is emptied.
            PerformUpdateUI(null);
        }

        /// <summary>
        /// This handler and the two below all route to urlTextBox_Properties_ButtonClick, covering
        /// both the ButtonClick and ButtonPressed events on the box and on its Properties.
        /// </summary>
        private void urlTextBox_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            urlTextBox_Properties_ButtonClick(sender, e);
        }

        private void urlTextBox_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            urlTextBox_Properties_ButtonClick(sender, e);
        }

        private void urlTextBox_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            urlTextBox_Properties_ButtonClick(sender, e);
        }

        /// <summary>
        /// Disposes the designer component container if one exists, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the Delete button is first, at index 0, which DoUpdateUI shows or
        /// hides, and the Glyph button is second. The box is read-only, and its Click opens the
        /// picker through buttonSelect_Click.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleUrlEnterUserControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.urlTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit.MyButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.urlTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // urlTextBox
            // 
            this.urlTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.urlTextBox.CueText = "Klick zum URL auswählen";
            this.urlTextBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.urlTextBox.Location = new System.Drawing.Point(0, 0);
            this.urlTextBox.Name = "urlTextBox";
            this.urlTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.urlTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.urlTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.urlTextBox.Properties.Appearance.Options.UseFont = true;
            this.urlTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.urlTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.urlTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.urlTextBox.Properties.AutoHeight = false;
            serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject2.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            serializableAppearanceObject3.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject3.Options.UseForeColor = true;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            serializableAppearanceObject4.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject4.Options.UseForeColor = true;
            serializableAppearanceObject4.Options.UseTextOptions = true;
            ((DevExpress.Utils.ImageOptions)(editorButtonImageOptions2)).SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("editorButtonImageOptions2.SvgImage")));
            serializableAppearanceObject5.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject5.Options.UseForeColor = true;
            serializableAppearanceObject5.Options.UseTextOptions = true;
            serializableAppearanceObject6.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject6.Options.UseForeColor = true;
            serializableAppearanceObject6.Options.UseTextOptions = true;
            serializableAppearanceObject7.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject7.Options.UseForeColor = true;
            serializableAppearanceObject7.Options.UseTextOptions = true;
            serializableAppearanceObject8.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject8.Options.UseForeColor = true;
            serializableAppearanceObject8.Options.UseTextOptions = true;
            this.urlTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "URL löschen", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Auswählen", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.urlTextBox.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.urlTextBox.Properties.NullValuePrompt = null;
            this.urlTextBox.Properties.ReadOnly = true;
            this.urlTextBox.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.urlTextBox_Properties_ButtonClick);
            this.urlTextBox.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.urlTextBox_Properties_ButtonPressed);
            this.urlTextBox.Size = new System.Drawing.Size(260, 30);
            this.urlTextBox.TabIndex = 0;
            this.urlTextBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.urlTextBox_ButtonClick);
            this.urlTextBox.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.urlTextBox_ButtonPressed);
            this.urlTextBox.EditValueChanged += new System.EventHandler(this.urlTextBox_TextChanged);
            this.urlTextBox.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // SimpleUrlEnterUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.urlTextBox);
            this.MaximumSize = new System.Drawing.Size(4096, 30);
            this.MinimumSize = new System.Drawing.Size(100, 30);
            this.Name = "SimpleUrlEnterUserControl";
            this.Size = new System.Drawing.Size(260, 30);
            this.Load += new System.EventHandler(this.SimpleUrlEnterUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.urlTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlTextBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
