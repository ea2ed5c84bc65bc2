/*
 * Wraps an HTML editing browser control in a user control with a fixed toolbar for bold, italic,
 * lists, indent, hyperlink and a source-view toggle. The browser raises UINeedsUpdate and
 * SourceViewChanged, both routed to PerformUpdateUI, and DoUpdateUI then reads the editor's Can*
 * and Is* properties to set each button's enabled, checked and visible state. Button clicks go
 * back to the editor's Execute* methods. Value, text and modified state pass straight through to
 * the embedded editor, and extra toolbar buttons are attached through a separate controller that
 * is refreshed at the end of each UI update.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlEditorToolbarButtons;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.Html.Common;
using NorvoFen.Main.Html.Advanced;

namespace NorvoFen.Main.Html.Minimal
{
    public class MinimalHtmlEditorUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
    {
        /// <summary>
        /// Working-area size of the screen the control is on; it is set only outside design mode
        /// and is used by the SizeChanged handler to judge relative size.
        /// </summary>
        private readonly Size _screenSize;
        private readonly AdditionalToolBarButtonsController _additionalToolBarButtonsController;

        private IContainer components;
        private MyBarManager barManager1;
        private MyBar mainToolBar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarCheckItem boldButton;
        private BarCheckItem italicButton;
        private BarButtonItem insertHyperlinkButton;
        private AdvancedExtendedWebBrowserEditorControlBase webBrowserEditor;
        private BarCheckItem showHideSourceButton;
        private BarCheckItem unorderedListButton;
        private BarCheckItem orderedListButton;
        private BarButtonItem indentButton;

        public MinimalHtmlEditorUserControl()
        {
            // Created before InitializeComponent so the readonly field is never null, even in
            // design mode or when InitializeComponent throws.
            _additionalToolBarButtonsController = new AdditionalToolBarButtonsController();

            InitializeComponent();

            // Event wiring and the screen lookup are skipped in the designer, so there _screenSize
            // stays at its default empty size.
            if (!DesignMode)
            {
                webBrowserEditor.UseCssFromLayout = false;

                webBrowserEditor.UINeedsUpdate += WebBrowserEditor_UINeedsUpdate;
                webBrowserEditor.SourceViewChanged += webBrowserEditor_SourceViewChanged;

                _screenSize = Screen.FromControl(this).WorkingArea.Size;
            }
        }

        /// <summary>
        /// Needs the toolbar and editor built by InitializeComponent, so call it only after
        /// construction. The buttons are attached to mainToolBar alone.
        /// </summary>
        public void SetAdditionalToolBarButtons(PreparedEditorToolBarButton[] buttons)
        {
            _additionalToolBarButtonsController.Connect(
                webBrowserEditor,
                barManager1,
                new[] {mainToolBar},
                buttons);
        }

        private void webBrowserEditor_SourceViewChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Passes the value through to the editor unchanged.
        /// </summary>
        public string Language2
        {
            get { return webBrowserEditor.Language2; }
            set { webBrowserEditor.Language2 = value; }
        }

        public override string Text
        {
            get
            {
                // After the window handle is destroyed the browser content can no longer be read,
                // so this returns an empty string instead of touching the editor.
                return DesignMode || _handleDestroyed
                    ? string.Empty
                    : ConvertHelper.ToString(webBrowserEditor.ControlValue);
            }
            set
            {
                if (!DesignMode)
                    webBrowserEditor.ControlValue = value;
            }
        }

        /// <summary>
        /// Both properties return the same editor instance.
        /// </summary>
        public AdvancedExtendedWebBrowserEditorControlBase WebBrowser { get { return webBrowserEditor; } }
        public AdvancedExtendedWebBrowserEditorControlBase WebBrowserEditor { get { return webBrowserEditor; } }

        /// <summary>
        /// Hidden from the property grid and from designer serialization; in design mode it reads
        /// as null and writes are ignored.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ControlValue
        {
            get { return DesignMode ? null : webBrowserEditor.ControlValue; }
            set
            {
                if (!DesignMode)
                    webBrowserEditor.ControlValue = value;
            }
        }

        public bool IsModified
        {
            get { return webBrowserEditor.IsModified; }
            set { webBrowserEditor.IsModified = value; }
        }

        /// <summary>
        /// Passes keyboard focus on to the HTML body, so typing goes into the document rather than
        /// the user control itself; it is skipped while no document or body is loaded yet.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            if (webBrowserEditor != null && webBrowserEditor.Document != null && webBrowserEditor.Document.Body != null)
                webBrowserEditor.Document.Body.Focus();
        }

        /// <summary>
        /// Exits early in the designer, while the host application is shutting down, or when the
        /// update controller rejects this update, so no editor property is read in those cases.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignMode || AppHost.MainHost.Instance.IsExiting)
                return;

            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            UpdateEnabledDisabled();
            UpdateCheckedUnchecked();

            if (webBrowserEditor != null && webBrowserEditor.Document != null)
            {
                // Source view and formatting buttons exclude each other: in source view only the
                // toggle shows, which lets the user leave it; in design view the formatting
                // buttons show and the toggle is hidden, matching its initial Never visibility.
                if (webBrowserEditor.IsSourceView)
                {
                    boldButton.Visibility = BarItemVisibility.Never;
                    italicButton.Visibility = BarItemVisibility.Never;
                    insertHyperlinkButton.Visibility = BarItemVisibility.Never;
                    orderedListButton.Visibility = BarItemVisibility.Never;
                    unorderedListButton.Visibility = BarItemVisibility.Never;
                    indentButton.Visibility = BarItemVisibility.Never;

                    showHideSourceButton.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    boldButton.Visibility = BarItemVisibility.Always;
                    italicButton.Visibility = BarItemVisibility.Always;
                    insertHyperlinkButton.Visibility = BarItemVisibility.Always;
                    orderedListButton.Visibility = BarItemVisibility.Always;
                    unorderedListButton.Visibility = BarItemVisibility.Always;
                    indentButton.Visibility = BarItemVisibility.Always;

                    showHideSourceButton.Visibility = BarItemVisibility.Never;
                }
            }

            _additionalToolBarButtonsController.DoUpdateUI();
        }

        /// <summary>
        /// Set once the handle is gone and never reset; the Text getter uses it.
        /// </summary>
        private bool _handleDestroyed;
        protected override void OnHandleDestroyed(EventArgs e)
        {
            _handleDestroyed = true;
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Must run before the visibility switch, and is skipped in the designer where the editor
        /// has no live document.
        /// </summary>
        private void UpdateEnabledDisabled()
        {
            if (DesignMode)
                return;

            boldButton.Enabled = webBrowserEditor.CanBold;
            italicButton.Enabled = webBrowserEditor.CanItalic;
            insertHyperlinkButton.Enabled = webBrowserEditor.CanInsertHyperlink;
            indentButton.Enabled = webBrowserEditor.CanIndent;
            orderedListButton.Enabled = webBrowserEditor.CanOrderedList;
            unorderedListButton.Enabled = webBrowserEditor.CanUnorderedList;
        }

        private void UpdateCheckedUnchecked()
        {
            if (DesignMode)
                return;

            boldButton.Checked = webBrowserEditor.IsBold;
            italicButton.Checked = webBrowserEditor.IsItalic;
            showHideSourceButton.Checked = webBrowserEditor.IsSourceView;
            orderedListButton.Checked = webBrowserEditor.IsOrderedList;
            unorderedListButton.Checked = webBrowserEditor.IsUnorderedList;
        }

        /// <summary>
        /// List filling is done on Load rather than in the constructor, so it runs once the control
        /// is being shown and never in the designer.
        /// </summary>
        private void MinimalHtmlEditorUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                InitiallyFillLists();
            }
        }

        private void WebBrowserEditor_UINeedsUpdate(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Each click handler checks the matching Can* property again, because the button state was
        /// set at the last UI update and may be out of date.
        /// </summary>
        private void boldToolStripButton_Click(object sender, ItemClickEventArgs e)
        {
            if (webBrowserEditor.CanBold)
            {
                webBrowserEditor.ExecuteBold();
            }
        }

        private void italicToolStripButton_Click(object sender, ItemClickEventArgs e)
        {
            if (webBrowserEditor.CanItalic)
            {
                webBrowserEditor.ExecuteItalic();
            }
        }

        private void insertHyperlinkToolStripButton_Click(object sender, ItemClickEventArgs e)
        {
            if (webBrowserEditor.CanInsertHyperlink)
            {
                webBrowserEditor.FormatHyperlink();
            }
        }

        /// <summary>
        /// Multi-line toolbar is used only when the control is both tall and wide. Example with a
        /// 1920x1040 working area: at 645x319, height 319 &gt; 300 and width 645 &gt; 600, so it is
        /// multi-line; at 500x250, 250/1040 ≈ 0.24 and 250 ≤ 300, so it stays single-line.
        /// </summary>
        private void MinimalHtmlEditorUserControl_SizeChanged(object sender, EventArgs e)
        {
            this.mainToolBar.OptionsBar.MultiLine = (this.Height / (float)_screenSize.Height > 0.6 || this.Height > 300) && (this.Width / (float)_screenSize.Width > 0.7 || this.Width > 600);
        }

        private void showHideSourceButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (webBrowserEditor.CanToggleSourceView)
            {
                webBrowserEditor.ToggleSourceView();
            }
        }

        private void orderedListToolStripButton_Click(object sender, ItemClickEventArgs e)
        {
            if (webBrowserEditor.CanOrderedList)
            {
                webBrowserEditor.ExecuteOrderedList();
            }
        }

        private void unorderedListToolStripButton_Click(object sender, ItemClickEventArgs e)
        {
            if (webBrowserEditor.CanUnorderedList)
            {
                webBrowserEditor.ExecuteUnorderedList();
            }
        }

        private void indentToolStripButton_Click(object sender, ItemClickEventArgs e)
        {
            if (webBrowserEditor.CanIndent)
            {
                webBrowserEditor.ExecuteIndent();
            }
        }

        /// <summary>
        /// Releases the designer container, which owns the bar manager since it was created with
        /// components.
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
        /// Builds the toolbar between BeginInit and EndInit of the bar manager. MaxItemId 78 lies
        /// above the highest item Id used (77), and a true flag in LinksPersistInfo starts a new
        /// button group. Editor content is docked Fill and is added first, so the dock controls
        /// take their edges before it fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(MinimalHtmlEditorUserControl));
            barManager1 = new MyBarManager(components);
            mainToolBar = new MyBar();
            boldButton = new BarCheckItem();
            italicButton = new BarCheckItem();
            insertHyperlinkButton = new BarButtonItem();
            showHideSourceButton = new BarCheckItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            webBrowserEditor = new AdvancedExtendedWebBrowserEditorControlBase();
            unorderedListButton = new BarCheckItem();
            orderedListButton = new BarCheckItem();
            indentButton = new BarButtonItem();
            ((ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();

            barManager1.Bars.AddRange(new Bar[] {mainToolBar});
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[]
            {
                boldButton,
                italicButton,
                insertHyperlinkButton,
                showHideSourceButton,
                unorderedListButton,
                orderedListButton,
                indentButton
            });
            barManager1.MaxItemId = 78;

            mainToolBar.BarAppearance.Normal.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            mainToolBar.BarName = "Tools";
            mainToolBar.DockCol = 0;
            mainToolBar.DockRow = 0;
            mainToolBar.DockStyle = BarDockStyle.Top;
            mainToolBar.FloatLocation = new Point(574, 128);
            mainToolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(boldButton, true),
                new LinkPersistInfo(italicButton),
                new LinkPersistInfo(unorderedListButton, true),
                new LinkPersistInfo(orderedListButton),
                new LinkPersistInfo(indentButton),
                new LinkPersistInfo(insertHyperlinkButton, true),
                new LinkPersistInfo(showHideSourceButton)
            });
            mainToolBar.OptionsBar.AllowQuickCustomization = false;
            mainToolBar.OptionsBar.DisableClose = true;
            mainToolBar.OptionsBar.DisableCustomization = true;
            mainToolBar.OptionsBar.DrawDragBorder = false;
            mainToolBar.OptionsBar.UseWholeRow = true;
            mainToolBar.Text = "Tools";

            boldButton.Caption = "Fett";
            boldButton.Id = 6;
            boldButton.ImageOptions.Image = (Image)resources.GetObject("boldButton.ImageOptions.Image");
            boldButton.Name = "boldButton";
            boldButton.ItemClick += boldToolStripButton_Click;

            italicButton.Caption = "Kursiv";
            italicButton.Id = 7;
            italicButton.ImageOptions.Image = (Image)resources.GetObject("italicButton.ImageOptions.Image");
            italicButton.Name = "italicButton";
            italicButton.ItemClick += italicToolStripButton_Click;

            insertHyperlinkButton.Caption = "Hyperlink einfügen";
            insertHyperlinkButton.Id = 20;
            insertHyperlinkButton.ImageOptions.Image = (Image)resources.GetObject("insertHyperlinkButton.ImageOptions.Image");
            insertHyperlinkButton.Name = "insertHyperlinkButton";
            insertHyperlinkButton.ItemClick += insertHyperlinkToolStripButton_Click;

            showHideSourceButton.Caption = "HTML-Quelltext ausblenden";
            showHideSourceButton.Id = 74;
            showHideSourceButton.ImageOptions.Image = (Image)resources.GetObject("showHideSourceButton.ImageOptions.Image");
            showHideSourceButton.Name = "showHideSourceButton";
            showHideSourceButton.Visibility = BarItemVisibility.Never;
            showHideSourceButton.ItemClick += showHideSourceButton_ItemClick;

            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new Size(645, 31);

            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 319);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new Size(645, 0);

            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 31);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new Size(0, 288);

            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(645, 31);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new Size(0, 288);

            webBrowserEditor.Dock = DockStyle.Fill;
            webBrowserEditor.Location = new Point(0, 31);
            webBrowserEditor.MinimumSize = new Size(20, 20);
            webBrowserEditor.Name = "webBrowserEditor";
            webBrowserEditor.ScriptErrorsSuppressed = true;
            webBrowserEditor.Size = new Size(645, 288);
            webBrowserEditor.SpecialsProtector = null;
            webBrowserEditor.TabIndex = 8;

            unorderedListButton.Caption = "Aufzählung";
            unorderedListButton.Id = 75;
            unorderedListButton.ImageOptions.Image = (Image)resources.GetObject("unorderedListButton.ImageOptions.Image");
            unorderedListButton.Name = "unorderedListButton";
            unorderedListButton.ItemClick += unorderedListToolStripButton_Click;

            orderedListButton.Caption = "Nummerierung";
            orderedListButton.Id = 76;
            orderedListButton.ImageOptions.Image = (Image)resources.GetObject("orderedListButton.ImageOptions.Image");
            orderedListButton.Name = "orderedListButton";
            orderedListButton.ItemClick += orderedListToolStripButton_Click;

            indentButton.Caption = "Einzug vergrößern";
            indentButton.Id = 77;
            indentButton.ImageOptions.Image = (Image)resources.GetObject("indentButton.ImageOptions.Image");
            indentButton.Name = "indentButton";
            indentButton.ItemClick += indentToolStripButton_Click;

            Appearance.BackColor = Color.FromArgb(247, 247, 247);
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(webBrowserEditor);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "MinimalHtmlEditorUserControl";
            Size = new Size(645, 319);
            Load += MinimalHtmlEditorUserControl_Load;
            SizeChanged += MinimalHtmlEditorUserControl_SizeChanged;
            ((ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
