/*
 * Lets the page edit dialog edit a page's name, template and redirect target, copying values
 * between the owner's PageToEdit and three input controls. InitiallyFillLists checks the page's
 * layout and decides whether the areas tab stays and whether template changes re-check area CSS
 * controls. FillItemToControls loads page fields into the controls, and FillControlsToItem writes
 * them back, trimming text. Between those calls, user edits to the name, template and redirect URL
 * are forwarded to the owner as notifications, while values set during filling are held back by
 * the owner's DuringFillItemToControls flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Pages.TemplateFileSelection;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.Pages.Edit
{
    /// <summary>
    /// Name, page template and redirect tab of the page edit dialog. It reads from and writes to
    /// the owner's PageToEdit and reports changes to the owner.
    /// </summary>
    public class PageEditPageContentControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Null until Initialize assigns it; every method below except the constructor, DoUpdateUI,
        /// NotifyShown, GetSelectedTemplateHtmlFileInfo and Dispose reads it.
        /// </summary>
        private PageEditForm _owner;
        private PageTemplateFilesSelectControl templateFilesSelectControl;
        private MyTextEdit nameTextBox;
        private MyLabelControl templateFilesSelectionLabel;
        private MyLabelControl labelControl22;
        private UrlEnterUserControl urlEnterControl;
        private MyLabelControl labelControl4;
        private IContainer components = null;

        public PageEditPageContentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before any fill method or handler runs, since they all dereference
        /// _owner.
        /// </summary>
        public void Initialize(PageEditForm owner)
        {
            _owner = owner;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips refreshes in the designer and while the application exits.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
            {
                return;
            }

            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout = WebProjectLayoutAndVariantExtensions.GetLayout(_owner.PageToEdit.WebProject, false);

            // A missing layout is treated the same as a layout without area CSS support, so both
            // cases hide the areas tab and attach no selection handler.
            if (layout == null || !layout.Configuration.CanAreaCss)
            {
                _owner.NotifyHideAreasTab();
            }
            else
            {
                // Sets the area CSS controls once for the template selected at this point, before
                // any later selection change can trigger the handler below.
                _owner.NotifyShowHideAreaCssControls();
                // This handler is only attached when the layout supports area CSS, so template
                // changes re-check the area CSS controls only in that case. It is attached in
                // code, not in InitializeComponent, for that reason.
                templateFilesSelectControl.SelectedIndexChanged += (templateFilesSelectControl_SelectedIndexChanged);
            }
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            nameTextBox.Text = _owner.PageToEdit.Name;

            // The page's own ID goes in as ForbiddenPageID.
            urlEnterControl.Initialize(new UrlEnterInformation
            {
                Url = _owner.PageToEdit.TargetUrl,
                Target = _owner.PageToEdit.TargetTarget,
                NoFollow = _owner.PageToEdit.TargetNoFollow,
                ForbiddenPageID = _owner.PageToEdit.ID
            });

            // The selector calls this callback, not this class, to hide the "Seitentyp" label.
            templateFilesSelectControl.Initialize(() => templateFilesSelectionLabel.Visible = false);
            // The selector is initialized with its label callback before the page's template is
            // selected in it, so the selector already has that callback when the selection is
            // made.
            templateFilesSelectControl.SelectByTemplate(_owner.PageToEdit.TemplateFile);
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Surrounding whitespace typed by the user is not saved, so " Home " is stored as
            // "Home".
            _owner.PageToEdit.Name = nameTextBox.Text.Trim();

            // The redirect result is read once, and its three parts go into the page's TargetUrl,
            // TargetTarget and TargetNoFollow; the text parts go through ProducerStringHelper.Trim
            // rather than string.Trim.
            UrlEnterResult urlEnterResult = urlEnterControl.GetResult();
            _owner.PageToEdit.TargetUrl = ProducerStringHelper.Trim(urlEnterResult.Url);
            _owner.PageToEdit.TargetTarget = ProducerStringHelper.Trim(urlEnterResult.Target);
            _owner.PageToEdit.TargetNoFollow = urlEnterResult.NoFollow;

            // The template is written back after the name and redirect fields, taken from whatever
            // the selector currently reports.
            _owner.PageToEdit.TemplateFile = templateFilesSelectControl.GetSelectedTemplate();
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Setting the text during FillItemToControls raises TextChanged. Skipping it here
            // keeps that value from being reported to the owner as a user edit.
            if (DesignModeHelper.IsDesignMode || _owner.DuringFillItemToControls)
            {
                return;
            }

            // Trimmed the same way as in FillControlsToItem, so the owner sees the name that will
            // be saved.
            _owner.NotifyNameChanged(nameTextBox.Text.Trim());
            // Asks for a UI refresh without update information once the owner knows the new name.
            PerformUpdateUI(null);
        }

        public void NotifyLoad()
        {
            // Pushes the loaded name to the owner once, because the notification was suppressed
            // while the controls were being filled.
            nameTextBox_TextChanged(null, null);
            // Null sender and arguments are harmless here because the handler reads neither. The
            // fill guard still applies, so the name only reaches the owner if
            // DuringFillItemToControls is already false when this runs.
            nameTextBox.Focus();
        }

        public void NotifyShown()
        {
            // Only moves focus to the name field; unlike NotifyLoad it sends nothing to the owner.
            nameTextBox.Focus();
        }

        private void templateFilesSelectControl_ItemSelected(object sender, PageTemplateFileSelectedEventArgs e)
        {
            // A template counts as YAML when its file info has a non-null PageStyle.
            bool isYaml = e.SelectedItem.TemplateHtmlFileInfo.PageStyle != null;

            _owner.NotifyTemplateSelected(isYaml);
        }

        private void templateFilesSelectControl_ItemDoubleClicked(object sender, PageTemplateFileSelectedEventArgs e)
        {
            // A double-click on a template confirms the whole dialog, as if OK were pressed.
            _owner.NotifyOKWanted();
        }

        private void templateFilesSelectControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            _owner.NotifyShowHideAreaCssControls();
        }

        private void urlEnterControl_ValueChanged(object sender, EventArgs e)
        {
            // Same guard as for the name, so a filled-in URL does not trigger a preview refresh.
            if (DesignModeHelper.IsDesignMode || _owner.DuringFillItemToControls)
            {
                return;
            }

            _owner.NotifyNeedFillGooglePreview();
        }

        public PageTemplateInfo GetSelectedTemplateHtmlFileInfo()
        {
            // Lets callers read the selected template's info without reaching into the selector
            // control.
            return templateFilesSelectControl.GetSelectedTemplateHtmlFileInfo();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the name field at the top and the template selector below it, and anchors the
        /// redirect row to the bottom edge so it follows the control's height. Name input is capped
        /// at 255 characters. The handlers for item selection, double-click, name text and URL
        /// value are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            templateFilesSelectControl = new PageTemplateFilesSelectControl();
            nameTextBox = new MyTextEdit();
            templateFilesSelectionLabel = new MyLabelControl();
            labelControl22 = new MyLabelControl();
            urlEnterControl = new UrlEnterUserControl();
            labelControl4 = new MyLabelControl();
            ((ISupportInitialize)nameTextBox).BeginInit();
            ((ISupportInitialize)nameTextBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // templateFilesSelectControl
            // 
            templateFilesSelectControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            templateFilesSelectControl.Location = new Point(75, 37);
            templateFilesSelectControl.Name = "templateFilesSelectControl";
            templateFilesSelectControl.SelectedIndex = -1;
            templateFilesSelectControl.Size = new Size(419, 285);
            templateFilesSelectControl.TabIndex = 17;
            templateFilesSelectControl.ItemSelected += templateFilesSelectControl_ItemSelected;
            templateFilesSelectControl.ItemDoubleClicked += templateFilesSelectControl_ItemDoubleClicked;
            // 
            // nameTextBox
            // 
            nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nameTextBox.CueText = null;
            nameTextBox.Location = new Point(75, 0);
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            nameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            nameTextBox.Properties.Appearance.Options.UseFont = true;
            nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            nameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            nameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            nameTextBox.Properties.AutoHeight = false;
            nameTextBox.Properties.MaxLength = 255;
            nameTextBox.Properties.NullValuePrompt = null;
            nameTextBox.Size = new Size(419, 30);
            nameTextBox.TabIndex = 14;
            nameTextBox.TextChanged += nameTextBox_TextChanged;
            // 
            // templateFilesSelectionLabel
            // 
            templateFilesSelectionLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            templateFilesSelectionLabel.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            templateFilesSelectionLabel.Appearance.Options.UseFont = true;
            templateFilesSelectionLabel.Appearance.Options.UseForeColor = true;
            templateFilesSelectionLabel.IsGrayed = false;
            templateFilesSelectionLabel.Location = new Point(0, 42);
            templateFilesSelectionLabel.Name = "templateFilesSelectionLabel";
            templateFilesSelectionLabel.Size = new Size(60, 19);
            templateFilesSelectionLabel.TabIndex = 12;
            templateFilesSelectionLabel.Text = "&Seitentyp:";
            // 
            // labelControl22
            // 
            labelControl22.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl22.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl22.Appearance.Options.UseFont = true;
            labelControl22.Appearance.Options.UseForeColor = true;
            labelControl22.IsGrayed = false;
            labelControl22.Location = new Point(0, 5);
            labelControl22.Name = "labelControl22";
            labelControl22.Size = new Size(39, 19);
            labelControl22.TabIndex = 13;
            labelControl22.Text = "&Name:";
            // 
            // urlEnterControl
            // 
            urlEnterControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            urlEnterControl.Appearance.BackColor = Color.Transparent;
            urlEnterControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            urlEnterControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            urlEnterControl.Appearance.Options.UseBackColor = true;
            urlEnterControl.Appearance.Options.UseFont = true;
            urlEnterControl.Appearance.Options.UseForeColor = true;
            urlEnterControl.AutoScrollPositionX = 0;
            urlEnterControl.AutoScrollPositionY = 0;
            urlEnterControl.CueText = "Klick zum URL auswählen";
            urlEnterControl.IsModified = true;
            urlEnterControl.Location = new Point(75, 420);
            urlEnterControl.Margin = new Padding(0);
            urlEnterControl.Name = "urlEnterControl";
            urlEnterControl.Size = new Size(419, 30);
            urlEnterControl.TabIndex = 16;
            urlEnterControl.ValueChanged += urlEnterControl_ValueChanged;
            // 
            // labelControl4
            // 
            labelControl4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelControl4.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            labelControl4.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            labelControl4.Appearance.Options.UseFont = true;
            labelControl4.Appearance.Options.UseForeColor = true;
            labelControl4.IsGrayed = false;
            labelControl4.Location = new Point(0, 425);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(67, 19);
            labelControl4.TabIndex = 15;
            labelControl4.Text = "Umleitung:";
            // 
            // PageEditPageContentControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(templateFilesSelectControl);
            Controls.Add(nameTextBox);
            Controls.Add(templateFilesSelectionLabel);
            Controls.Add(labelControl22);
            Controls.Add(urlEnterControl);
            Controls.Add(labelControl4);
            Name = "PageEditPageContentControl";
            Size = new Size(494, 450);
            ((ISupportInitialize)nameTextBox.Properties).EndInit();
            ((ISupportInitialize)nameTextBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
