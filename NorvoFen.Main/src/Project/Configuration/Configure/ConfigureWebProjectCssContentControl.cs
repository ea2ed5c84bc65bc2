/*
 * Edits extra CSS that is stored as the "additional_css" global attribute of the current web
 * project, using one syntax-coloring editor below an HTML hint label. FillItemToControls loads the
 * attribute into the editor and FillControlsToItem writes the trimmed editor text back. Both go
 * through the attribute manager of MainHost.Instance.Project and run after the base class's own
 * fill step. Initialize stores the owning form, and NotifyShown moves keyboard focus into the
 * editor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.SyntaxColoringEditor;
using NorvoFen.Main.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.ExtendedControls;

namespace NorvoFen.Main.Project.Configuration.Configure
{
    public class ConfigureWebProjectCssContentControl : DevExpressXtraUserControlBase
    {
        // Falls keine Zuweisung stattfindet.
        [SuppressMessage("ReSharper", "NotAccessedField.Local")]
        private ConfigureWebProjectForm _owner = null;

        private ExtendedHtmlLabel extendedHtmlLabel1;
        private BrowserBasedSyntaxColoringEditor globalCssEditor;
        private IContainer components = null;

        [SuppressMessage("ReSharper", "LocalizableElement")]
        public ConfigureWebProjectCssContentControl()
        {
            InitializeComponent();
        }

        public void Initialize(ConfigureWebProjectForm owner)
        {
            _owner = owner;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Base UI updating runs only outside the designer, while the application is not
            // exiting, and when the controller accepts this update.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
                return;
            base.DoUpdateUI(information);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            WebProject p = MainHost.Instance.Project;
            WebAttributeManager am = p.AttributeManager;
            // The empty-string default leaves the editor blank when the project has no additional
            // CSS yet.
            globalCssEditor.Text = am.GetGlobalAttribute("additional_css", "", true, true);
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            WebProject p = MainHost.Instance.Project;
            WebAttributeManager am = p.AttributeManager;
            // Trimming drops surrounding whitespace, so "  body{}\n" is passed as "body{}".
            am.SetGlobalAttributeIfModified("additional_css", globalCssEditor.Text.Trim(), Properties.Resources.SR_ConfigureExtraMenuForm_FillControlsToItem_ExtraMenu, null);
        }

        public void NotifyShown()
        {
            // Focus is called before Select so the editor both receives input focus and becomes
            // the active control when the page appears.
            globalCssEditor.Focus();
            globalCssEditor.Select();
        }

        private void ConfigureWebProjectCssContentControl_Load(object sender, EventArgs e)
        {
            // The label's HTML text is assigned in InitializeComponent, and formatting is applied
            // once the control loads.
            extendedHtmlLabel1.ApplyFormatting();
        }

        protected override void Dispose(bool disposing)
        {
            // The null check is needed because InitializeComponent never creates the components
            // container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the 33-pixel-high hint label at the top and the editor from y = 51 to the bottom.
        /// The editor is anchored on all four sides so it grows with the control. BeginInit and
        /// SuspendLayout are paired with EndInit and ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            extendedHtmlLabel1 = new ExtendedHtmlLabel();
            globalCssEditor = new BrowserBasedSyntaxColoringEditor();
            ((ISupportInitialize)globalCssEditor).BeginInit();
            SuspendLayout();
            // 
            // extendedHtmlLabel1
            // 
            extendedHtmlLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            extendedHtmlLabel1.AutoScroll = true;
            extendedHtmlLabel1.AutoScrollMinSize = new Size(481, 30);
            extendedHtmlLabel1.BackColor = Color.Transparent;
            extendedHtmlLabel1.BaseStylesheet = null;
            extendedHtmlLabel1.ControlValue = "<small>Geben Sie hier CSS-Formatierungen an (inklusive &lt;style&gt;-Tag), die im &lt;head&gt;-Bereich jeder Seite ausgegeben werden. <a href=\"{online-command-InfoGlobalCss}\">Weitere Infos</a></small>";
            extendedHtmlLabel1.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            extendedHtmlLabel1.ForeColor = Color.FromArgb(54, 59, 67);
            extendedHtmlLabel1.Location = new Point(0, 0);
            extendedHtmlLabel1.Name = "extendedHtmlLabel1";
            extendedHtmlLabel1.Size = new Size(481, 33);
            extendedHtmlLabel1.TabIndex = 96;
            extendedHtmlLabel1.Text = "<small>Geben Sie hier CSS-Formatierungen an (inklusive &lt;style&gt;-Tag), die im &lt;head&gt;-Bereich jeder Seite ausgegeben werden. <a href=\"{online-command-InfoGlobalCss}\">Weitere Infos</a></small>";
            // 
            // globalCssEditor
            // 
            globalCssEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            globalCssEditor.BackColor = Color.FromArgb(210, 210, 210);
            globalCssEditor.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            globalCssEditor.Location = new Point(0, 51);
            globalCssEditor.Name = "globalCssEditor";
            globalCssEditor.Padding = new Padding(0);
            globalCssEditor.Size = new Size(481, 352);
            globalCssEditor.TabIndex = 95;
            // 
            // ConfigureWebProjectCssContentControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(extendedHtmlLabel1);
            Controls.Add(globalCssEditor);
            Name = "ConfigureWebProjectCssContentControl";
            Size = new Size(484, 403);
            Load += ConfigureWebProjectCssContentControl_Load;
            ((ISupportInitialize)globalCssEditor).EndInit();
            ResumeLayout(false);
        }
    }
}
