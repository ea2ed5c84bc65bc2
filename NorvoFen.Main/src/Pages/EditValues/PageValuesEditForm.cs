/*
 * A modal dialog edits the values of one web page through an embedded article surface editor, and
 * the form itself acts as that editor's owner, owning form and live value storage. Initialize
 * stores the page and its style, connects the editor and copies page values into the controls.
 * While the user edits, each value change is recorded as a live change keyed by the page ID. OK
 * copies the control values back into the page and stores it, and may run a web-font check. Any
 * other close resets the recorded live changes. Initialize must run before the dialog is shown,
 * because the owner members, the OK handler and FormClosing all read _page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.Main.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.LiveChanging;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Pages.EditValues
{
    public class PageValuesEditForm : ParagraphAndColumEditFormBase, ISimpleLiveNameValueStorage, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm
    {
        /// <summary>
        /// Null until Initialize runs. Members that read it, such as WebProject, Page,
        /// NotifyControlValueChanged and FormClosing, throw NullReferenceException before then.
        /// </summary>
        private WebPage _page;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyPanelControl panelControl1;
        /// <summary>
        /// The editor holds every page value control. Data exchange in both directions and the live
        /// lookups in GetValueForKey all go through it.
        /// </summary>
        private ArticleSurfaceEditorUserControl tempControl;
        private FormTopHorizontalLine formTopHorizontalLine;

        /// <summary>
        /// The dialog border is made fixed only when a style exists and forbids resizing. With no
        /// style, the border stays as the designer set it.
        /// </summary>
        public void CheckApplyBorder()
        {
            IArticleStyleLike style = this.Style;
            if (style != null && !style.UserCanResizeDialog)
            {
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
            }
        }

        /// <summary>
        /// Taken from the page in Initialize, so it stays null before then, and CheckApplyBorder
        /// called at that point leaves the border unchanged.
        /// </summary>
        private IArticleStyleLike Style { get; set; }

        private IContainer components = null;

        public PageValuesEditForm()
        {
            this.InitializeComponent();
            // At run time the editor's background becomes transparent, replacing the 250,250,250
            // colour that InitializeComponent set. Inside the designer, that colour is kept.
            if (!DesignModeHelper.IsDesignMode)
            {
                this.tempControl.BackColor = Color.Transparent;
            }
        }

        protected override void FillItemToControls()
        {
            // The base fields are filled first, and then the editor pulls its own field values
            // from the page.
            base.FillItemToControls();

            this.tempControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem,
                false, true, this, null);
        }

        protected override void FillControlsToItem()
        {
            // The same order as FillItemToControls: base fields first, then the editor writes its
            // values into the page.
            base.FillControlsToItem();
            this.tempControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem,
                false, true, this, null);
        }

        /// <summary>
        /// Set the page and style before filling the controls, because ExchangeControlsData and the
        /// owner properties read _page.
        /// </summary>
        public void Initialize(WebPage page)
        {
            this._page = page;
            // The page must implement IDynamicDialogPartProvider; otherwise this cast throws
            // InvalidCastException.
            this.Style = ((IDynamicDialogPartProvider)page).ArticleStyle;

            // The editor control is connected only once, so calling Initialize again does not
            // connect it a second time.
            if (!this.tempControl.HasEverConnected)
            {
                this.tempControl.Connect(this, this._page, null);
            }
            this.tempControl.MinHeightOfHostControlSet += (sender, e) => { };

            this.InitiallyFillLists();
            this.FillItemToControls();
        }

        /// <summary>
        /// Each read returns a new default configuration object, so no configuration is shared
        /// between calls.
        /// </summary>
        DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
            => new DynamicDialogPartConfigurationInformation();

        private void PageValuesEditForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Dialog parts may resize the editor's host control. CanAdjustControlHeight below agrees
        /// with this.
        /// </summary>
        bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl
            => true;

        IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm
            => this;

        void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
        {
        }

        Control IDynamicDialogPartOwner.OwningControl
            => this;

        /// <summary>
        /// A width of 0 is always reported, and any value assigned by a dialog part is discarded.
        /// </summary>
        int IDynamicDialogPartOwner.WidestLabelWidth
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Each edit is recorded against the page's ID as live-changing context. FormClosing resets
        /// changes for that same context, so both must use the same ID and context type.
        /// </summary>
        void IDynamicDialogPartOwner.NotifyControlValueChanged(
            WebStyleFieldDefinitionBase fieldDefinition, object control, object newControlValue, bool isLive)
        {
            // A new controller is created for each change, so the form keeps no controller state
            // between edits. The context built here must match the one in FormClosing.
            var b = new ControlValueLiveChangingController();
            b.HandleControlValueChanged(new LiveChangingContext()
            {
                ContextID = _page.ID,
                ContextType = LiveChangingContextType.Page
            }, fieldDefinition, newControlValue, null);
        }

        bool IDynamicDialogPartOwner.WantSetFocus
            => false;

        WebProject IDynamicDialogPartOwner.WebProject
            => this._page.WebProject;

        WebPage IDynamicDialogPartOwner.Page
            => this._page;

        /// <summary>
        /// No single article is edited in this dialog. Dialog parts reach the page through Page
        /// instead.
        /// </summary>
        WebArticle IDynamicDialogPartOwner.ArticleToEdit
            => null;

        bool IDynamicDialogPartOwner.NoLabels
            => false;

        int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
            => 0;

        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage => this;

        Control IDynamicDialogPartOwnerForm.OwnerControl => this;
        bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight => true;
        string IDynamicDialogPartOwnerForm.HeadlineText => string.Empty;
        /// <summary>
        /// With no parent and no children, this storage is a standalone root. Keys resolve only
        /// through GetValueForKey.
        /// </summary>
        ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent => null;

        ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children => null;

        /// <summary>
        /// The value is read straight from the editor control, so live lookups see unsaved edits.
        /// The fallBack argument is ignored.
        /// </summary>
        string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
        {
            string ret;
            // ret is whatever ReadControlData leaves in the out parameter for this key. It is
            // returned without any check.
            this.tempControl.ReadControlData(key, out ret, false, false, new AdditionalExchangeOptions());
            return ret;
        }

        /// <summary>
        /// The OK button already carries DialogResult.OK, so the form closes with OK unless this
        /// handler resets the result to None.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Values are copied from the controls into the page before it is stored. Otherwise
                // Store would save the values from before editing.
                this.FillControlsToItem();
                _page.Store(null);

                // The web-font usage check only runs when an edited field has set FontsChanged
                // through the owner form interface.
                if (((IDynamicDialogPartOwnerForm)this).FontsChanged)
                {
                    new FontsUsageController(this._page.WebProject).CheckNotifyPossibleWebFontsChanged(
                        false, true);
                }

                this.DialogResult = DialogResult.OK;
            }
            catch (ValidationException)
            {
                this.DialogResult = DialogResult.None;
                throw;
            }
        }

        private void PageValuesEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than a completed OK, whether by the cancel button, Escape or the
            // title bar, resets the live changes recorded for this page, so the preview returns to
            // its stored state.
            if (this.DialogResult != DialogResult.OK)
            {
                // This runs only when the result is not OK. It also covers a ValidationException
                // during OK if the user then closes the dialog, because that handler set the
                // result to None.
                ControlValueLiveChangingController b = new ControlValueLiveChangingController();
                b.HandleWantReset(new LiveChangingContext()
                {
                    ContextID = _page.ID,
                    ContextType = LiveChangingContextType.Page
                });
            }
        }

        /// <summary>
        /// Defaults to false and is set by dialog parts through the owner form interface. This form
        /// never sets it back to false, so once true it stays true for the life of the form.
        /// </summary>
        bool IDynamicDialogPartOwnerForm.FontsChanged
        {
            get;
            set;
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form releases its
        /// controls.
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
        /// Builds the layout: a 1-pixel line docked at the top, a padded panel that fills the form
        /// and holds the editor, and a 44-pixel bottom panel with OK and Cancel. AcceptButton makes
        /// Enter run buttonOK_Click. CancelButton makes Escape close the form with Cancel, which
        /// FormClosing treats as a reset.
        /// </summary>
        private void InitializeComponent()
        {
            this.formBottomPanel1 = new FormBottomPanel();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.panelControl1 = new MyPanelControl();
            this.tempControl = new ArticleSurfaceEditorUserControl();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            this.formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = DockStyle.Bottom;
            this.formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new Point(0, 407);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new Size(544, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonCancel.ImeMode = ImeMode.NoControl;
            this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
            this.buttonCancel.InternalImageOffset = new Point(0, 0);
            this.buttonCancel.Location = new Point(430, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(93, 26);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.buttonOK.ImeMode = ImeMode.NoControl;
            this.buttonOK.InternalCaptionOffset = new Point(0, 0);
            this.buttonOK.InternalImageOffset = new Point(0, 0);
            this.buttonOK.Location = new Point(331, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(93, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tempControl);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(16);
            this.panelControl1.Size = new Size(544, 406);
            this.panelControl1.TabIndex = 0;
            // 
            // tempControl
            // 
            this.tempControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.tempControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tempControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.tempControl.Appearance.Options.UseBackColor = true;
            this.tempControl.Appearance.Options.UseFont = true;
            this.tempControl.Appearance.Options.UseForeColor = true;
            this.tempControl.AutoScrollPositionX = 0;
            this.tempControl.AutoScrollPositionY = 0;
            this.tempControl.Dock = DockStyle.Fill;
            this.tempControl.Location = new Point(16, 16);
            this.tempControl.Margin = new Padding(0);
            this.tempControl.Name = "tempControl";
            this.tempControl.Size = new Size(512, 374);
            this.tempControl.TabIndex = 0;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = DockStyle.Top;
            this.formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new Size(544, 1);
            this.formTopHorizontalLine.TabIndex = 3;
            // 
            // PageValuesEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(544, 451);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageValuesEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Seite";
            this.FormClosing += new FormClosingEventHandler(this.PageValuesEditForm_FormClosing);
            this.Load += new EventHandler(this.PageValuesEditForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
