/*
 * Lets the user enter a CSS class and inline CSS for each area of the page template selected in
 * the owning edit form, using up to ten fixed rows of one label and two text boxes. Initialize
 * hands over the owner. ShowHideAreaCssControls shows one row per template area, puts the area's
 * name on the label and realigns the boxes to the widest label. FillItemToControls and
 * FillControlsToItem first run the base fill, then copy values between the owner's page and the
 * boxes, keyed by area name. All three look up the selected template on each call and pair rows
 * with areas by index, so they stay consistent only while the selection is unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MoreLinq.Extensions;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Styles.Css;

namespace NorvoFen.Main.Pages.Edit
{
    public class PageEditAreasContentControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Null until Initialize runs, so any show, hide or fill call made earlier fails with a
        /// NullReferenceException.
        /// </summary>
        private PageEditForm _owner;

        /// <summary>
        /// Read by ShowHideAreaCssControls to place every CSS class box a fixed gap to the right of
        /// the widest label.
        /// </summary>
        readonly int _labelDeltaAreaCss;
        /// <summary>
        /// From the designer values, 220 - (101 + 114) = 5 pixels between the CSS class box and the
        /// inline box.
        /// </summary>
        readonly int _cssClassInlineCssDelta;
        /// <summary>
        /// Paired with _initialCssClassLeft so the inline box can shrink by exactly as much as its
        /// row's CSS class box moves right.
        /// </summary>
        readonly int _inlineCssInitialWidth;
        readonly int _initialCssClassLeft;

        public PageEditAreasContentControl()
        {
            // Must come before the measurements below, since they read positions of the controls
            // this call creates.
            InitializeComponent();

            // The base positions are only captured at run time; in the designer they stay 0.
            if (!DesignModeHelper.IsDesignMode)
            {
                // Designer gaps measured once from row 1 and reused for every row, so rows 2 to 10
                // must keep the same spacing in the designer. Example: 101 - 85 = 16 pixels
                // between label and CSS class box.
                this._labelDeltaAreaCss = this.area1CssClassTextBox.Left - area1Label.Right;
                this._cssClassInlineCssDelta = this.area1InlineCssTextBox.Left - area1CssClassTextBox.Right;
                this._inlineCssInitialWidth = this.area1InlineCssTextBox.Width;
                this._initialCssClassLeft = this.area1CssClassTextBox.Left;
            }
        }

        /// <summary>
        /// Must be called before any fill or show/hide method, since they all read the template and
        /// page through the owner.
        /// </summary>
        public void Initialize(PageEditForm owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Groups one row's label and two text boxes so they are shown, hidden and tagged as a
        /// unit.
        /// </summary>
        private sealed class OneAreaCssControlsInfo
        {
            public MyLabelControl Label { get; set; }
            public MyTextEdit CssClassTextEdit { get; set; }
            public MyTextEdit InlineCssTextEdit { get; set; }

            /// <summary>
            /// Reads only the label, which is accurate because the setter below always changes all
            /// three controls together.
            /// </summary>
            public bool Visible
            {
                get { return Label.Visible; }
                set { CssClassTextEdit.Visible = InlineCssTextEdit.Visible = Label.Visible = value; }
            }

            /// <summary>
            /// The tag lives on the label; a bool here marks a row that is in use for the current
            /// template.
            /// </summary>
            public object Tag
            {
                get { return this.Label.Tag; }
                set { this.Label.Tag = value; }
            }
        }

        /// <summary>
        /// Builds a new list on every read, so each caller should read it once and hold it. Order
        /// sets which area index each row serves.
        /// </summary>
        private ICollection<OneAreaCssControlsInfo> areaCssControlsInfos
        {
            // The wrappers keep no state of their own, since Visible and Tag pass through to the
            // controls, so building ten fresh ones on each read loses nothing.
            get =>
                new List<OneAreaCssControlsInfo>
                {
                    new OneAreaCssControlsInfo { Label = this.area1Label, CssClassTextEdit = area1CssClassTextBox, InlineCssTextEdit = area1InlineCssTextBox, },
                    new OneAreaCssControlsInfo { Label = this.area2Label, CssClassTextEdit = area2CssClassTextBox, InlineCssTextEdit = area2InlineCssTextBox, },
                    new OneAreaCssControlsInfo { Label = this.area3Label, CssClassTextEdit = area3CssClassTextBox, InlineCssTextEdit = area3InlineCssTextBox, },
                    new OneAreaCssControlsInfo { Label = this.area4Label, CssClassTextEdit = area4CssClassTextBox, InlineCssTextEdit = area4InlineCssTextBox, },
                    new OneAreaCssControlsInfo { Label = this.area5Label, CssClassTextEdit = area5CssClassTextBox, InlineCssTextEdit = area5InlineCssTextBox, },
                    new OneAreaCssControlsInfo { Label = this.area6Label, CssClassTextEdit = area6CssClassTextBox, InlineCssTextEdit = area6InlineCssTextBox, },
                    new OneAreaCssControlsInfo { Label = this.area7Label, CssClassTextEdit = area7CssClassTextBox, InlineCssTextEdit = area7InlineCssTextBox, },
                    new OneAreaCssControlsInfo { Label = this.area8Label, CssClassTextEdit = area8CssClassTextBox, InlineCssTextEdit = area8InlineCssTextBox, },
                    new OneAreaCssControlsInfo { Label = this.area9Label, CssClassTextEdit = area9CssClassTextBox, InlineCssTextEdit = area9InlineCssTextBox, },
                    new OneAreaCssControlsInfo { Label = this.area10Label, CssClassTextEdit = area10CssClassTextBox, InlineCssTextEdit = area10InlineCssTextBox, },
                };
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips updates in the designer and while the application shuts down, before the
            // controller is consulted.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
                return;

            // The base update runs only when the controller accepts this information.
            if (!this.UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);
        }

        public override void FillItemToControls()
        {
            // The base fill runs first and the area values are handled after it.
            base.FillItemToControls();

            this.fillAreaCssFromItemToControls();
        }

        public override void FillControlsToItem()
        {
            // The base copy runs first, then the area values are written to the page.
            base.FillControlsToItem();

            this.fillAreaCssFromControlsToItem();
        }

        /// <summary>
        /// Needs Initialize to have been called. Does nothing when no template is selected, leaving
        /// the previous rows in place.
        /// </summary>
        internal void ShowHideAreaCssControls()
        {
            var templateInfo = this._owner.GetSelectedTemplateHtmlFileInfo();
            if (templateInfo == null)
                return;

            var areaInfos = templateInfo.AreaInfos;
            // Read once here, because each read of the property builds a new list of wrappers.
            var all = this.areaCssControlsInfos;

            // Every row is reset first, so rows left over from a template with more areas are
            // hidden and untagged.
            all.ForEach(ci =>
            {
                ci.Visible = false;
                ci.Tag = null;
            });

            // Stays 0 when the template has no areas. In that case no row is tagged and the
            // realignment step changes nothing.
            int widestLabel = 0;
            // Rows and template areas are paired by index; areas beyond the tenth get no row and
            // are never loaded or saved.
            for (int i = 0; i < Math.Min(areaInfos?.Length ?? 0, all.Count); i++)
            {
                var areaInfo = areaInfos[i];
                // Safe from an empty sequence because the loop bound keeps i below all.Count.
                var ci = all.Skip(i).First();
                ci.Visible = true;
                ci.Tag = true;

                ci.Label.Text = areaInfo.UserReadableName;

                // The width is read after the new text is set, so it reflects the area name rather
                // than the designer placeholder.
                widestLabel = Math.Max(widestLabel, ci.Label.Width);
            }

            // Only rows tagged in the loop above are realigned, so hidden rows keep their previous
            // positions.
            all.Where(ci => ci.Tag is bool).ForEach(ci =>
            {
                // Example: label left 0, widest label 115 and a gap of 16 put the box at 131,
                // which is 30 pixels right of its designer position of 101.
                ci.CssClassTextEdit.Left = ci.Label.Left + widestLabel + this._labelDeltaAreaCss;

                // Continuing the example: 131 + 114 + 5 gives 250, and with the width of 268 - 30
                // = 238 the right edge is 488, the same as the designer's 220 + 268.
                ci.InlineCssTextEdit.Left = ci.CssClassTextEdit.Right + this._cssClassInlineCssDelta;
                // Shrinks by however far the CSS class box moved from its designer position, so
                // the inline box's right edge stays where the designer put it. Example: initial
                // left 101, width 268, new left 131 gives width 238, right edge 369 in both cases.
                // A very wide label can push this to zero or below.
                ci.InlineCssTextEdit.Width = this._inlineCssInitialWidth - (ci.CssClassTextEdit.Left - this._initialCssClassLeft);
            });
        }

        /// <summary>
        /// Uses the same index pairing as ShowHideAreaCssControls, so row i receives the values of
        /// template area i.
        /// </summary>
        private void fillAreaCssFromItemToControls()
        {
            var templateInfo = this._owner.GetSelectedTemplateHtmlFileInfo();
            // Nothing is loaded when the template has no areas, so the boxes keep whatever text
            // they already held.
            if (templateInfo?.AreaInfos == null || templateInfo.AreaInfos.Length == 0)
                return;

            var controlInfos = this.areaCssControlsInfos;
            var areaInfos = templateInfo.AreaInfos;
            for (int i = 0; i < Math.Min(areaInfos.Length, controlInfos.Count); i++)
            {
                var areaInfo = areaInfos[i];
                var controlInfo = controlInfos.Skip(i).FirstOrDefault();
                if (controlInfo == null)
                    continue;

                // Values are looked up by the area's Name, not by the UserReadableName shown on
                // the label.
                controlInfo.CssClassTextEdit.Text = this._owner.PageToEdit.GetAreaCssClass(areaInfo.Name);
                controlInfo.InlineCssTextEdit.Text = this._owner.PageToEdit.GetAreaInlineCss(areaInfo.Name);
            }
        }

        /// <summary>
        /// Reads only the rows paired with the current template's areas. Text left in rows beyond
        /// the area count is neither read nor stored.
        /// </summary>
        private void fillAreaCssFromControlsToItem()
        {
            var templateInfo = this._owner.GetSelectedTemplateHtmlFileInfo();
            // Saving depends on the currently selected template, so values for areas the template
            // lacks are not written.
            if (templateInfo?.AreaInfos == null || templateInfo.AreaInfos.Length == 0)
                return;

            var controlInfos = this.areaCssControlsInfos;
            var areaInfos = templateInfo.AreaInfos;
            for (int i = 0; i < Math.Min(areaInfos.Length, controlInfos.Count); i++)
            {
                var areaInfo = areaInfos[i];
                var controlInfo = controlInfos.Skip(i).FirstOrDefault();
                if (controlInfo == null)
                    continue;

                // Values are trimmed before storing, so whitespace-only input is stored as an
                // empty string.
                this._owner.PageToEdit.SetAreaCssClass(areaInfo.Name, controlInfo.CssClassTextEdit.Text.Trim());
                this._owner.PageToEdit.SetAreaInlineCss(areaInfo.Name, controlInfo.InlineCssTextEdit.Text.Trim());
            }
        }

        public void NotifyLoad()
        {
        }

        /// <summary>
        /// The components container is released only on an explicit Dispose and not from a
        /// finalizer. The base call then disposes the control itself.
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
        /// Builds the ten rows 37 pixels apart, starting at 0, with each label 5 pixels below the
        /// top of its boxes. Every editor and its Properties are wrapped in BeginInit and EndInit,
        /// and layout is suspended, so the settings are applied as one batch. Only the inline boxes
        /// are anchored on the right. The row 1 positions set here are the ones the constructor
        /// measures.
        /// </summary>
        private void InitializeComponent()
        {
            this.area10CssClassTextBox = new CssClassTextEditBase();
            this.area9CssClassTextBox = new CssClassTextEditBase();
            this.area8CssClassTextBox = new CssClassTextEditBase();
            this.area10InlineCssTextBox = new InlineCssTextEditBase();
            this.area9InlineCssTextBox = new InlineCssTextEditBase();
            this.area8InlineCssTextBox = new InlineCssTextEditBase();
            this.area7CssClassTextBox = new CssClassTextEditBase();
            this.area7InlineCssTextBox = new InlineCssTextEditBase();
            this.area10Label = new MyLabelControl();
            this.area6InlineCssTextBox = new InlineCssTextEditBase();
            this.area9Label = new MyLabelControl();
            this.area6CssClassTextBox = new CssClassTextEditBase();
            this.area8Label = new MyLabelControl();
            this.area5InlineCssTextBox = new InlineCssTextEditBase();
            this.area7Label = new MyLabelControl();
            this.area5CssClassTextBox = new CssClassTextEditBase();
            this.area4InlineCssTextBox = new InlineCssTextEditBase();
            this.area6Label = new MyLabelControl();
            this.area3InlineCssTextBox = new InlineCssTextEditBase();
            this.area2InlineCssTextBox = new InlineCssTextEditBase();
            this.area5Label = new MyLabelControl();
            this.area4CssClassTextBox = new CssClassTextEditBase();
            this.area1InlineCssTextBox = new InlineCssTextEditBase();
            this.area4Label = new MyLabelControl();
            this.area2CssClassTextBox = new CssClassTextEditBase();
            this.area2Label = new MyLabelControl();
            this.area3CssClassTextBox = new CssClassTextEditBase();
            this.area3Label = new MyLabelControl();
            this.area1CssClassTextBox = new CssClassTextEditBase();
            this.area1Label = new MyLabelControl();
            ((ISupportInitialize)(this.area10CssClassTextBox)).BeginInit();
            ((ISupportInitialize)(this.area10CssClassTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area9CssClassTextBox)).BeginInit();
            ((ISupportInitialize)(this.area9CssClassTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area8CssClassTextBox)).BeginInit();
            ((ISupportInitialize)(this.area8CssClassTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area10InlineCssTextBox)).BeginInit();
            ((ISupportInitialize)(this.area10InlineCssTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area9InlineCssTextBox)).BeginInit();
            ((ISupportInitialize)(this.area9InlineCssTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area8InlineCssTextBox)).BeginInit();
            ((ISupportInitialize)(this.area8InlineCssTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area7CssClassTextBox)).BeginInit();
            ((ISupportInitialize)(this.area7CssClassTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area7InlineCssTextBox)).BeginInit();
            ((ISupportInitialize)(this.area7InlineCssTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area6InlineCssTextBox)).BeginInit();
            ((ISupportInitialize)(this.area6InlineCssTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area6CssClassTextBox)).BeginInit();
            ((ISupportInitialize)(this.area6CssClassTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area5InlineCssTextBox)).BeginInit();
            ((ISupportInitialize)(this.area5InlineCssTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area5CssClassTextBox)).BeginInit();
            ((ISupportInitialize)(this.area5CssClassTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area4InlineCssTextBox)).BeginInit();
            ((ISupportInitialize)(this.area4InlineCssTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area3InlineCssTextBox)).BeginInit();
            ((ISupportInitialize)(this.area3InlineCssTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area2InlineCssTextBox)).BeginInit();
            ((ISupportInitialize)(this.area2InlineCssTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area4CssClassTextBox)).BeginInit();
            ((ISupportInitialize)(this.area4CssClassTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area1InlineCssTextBox)).BeginInit();
            ((ISupportInitialize)(this.area1InlineCssTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area2CssClassTextBox)).BeginInit();
            ((ISupportInitialize)(this.area2CssClassTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area3CssClassTextBox)).BeginInit();
            ((ISupportInitialize)(this.area3CssClassTextBox.Properties)).BeginInit();
            ((ISupportInitialize)(this.area1CssClassTextBox)).BeginInit();
            ((ISupportInitialize)(this.area1CssClassTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // area10CssClassTextBox
            // 
            this.area10CssClassTextBox.CueText = "CSS-Klasse";
            this.area10CssClassTextBox.Location = new Point(101, 333);
            this.area10CssClassTextBox.Name = "area10CssClassTextBox";
            this.area10CssClassTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area10CssClassTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area10CssClassTextBox.Properties.Appearance.Options.UseFont = true;
            this.area10CssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area10CssClassTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area10CssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area10CssClassTextBox.Properties.AutoHeight = false;
            this.area10CssClassTextBox.Properties.NullValuePrompt = null;
            this.area10CssClassTextBox.Size = new Size(114, 30);
            this.area10CssClassTextBox.TabIndex = 58;
            // 
            // area9CssClassTextBox
            // 
            this.area9CssClassTextBox.CueText = "CSS-Klasse";
            this.area9CssClassTextBox.Location = new Point(101, 296);
            this.area9CssClassTextBox.Name = "area9CssClassTextBox";
            this.area9CssClassTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area9CssClassTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area9CssClassTextBox.Properties.Appearance.Options.UseFont = true;
            this.area9CssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area9CssClassTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area9CssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area9CssClassTextBox.Properties.AutoHeight = false;
            this.area9CssClassTextBox.Properties.NullValuePrompt = null;
            this.area9CssClassTextBox.Size = new Size(114, 30);
            this.area9CssClassTextBox.TabIndex = 55;
            // 
            // area8CssClassTextBox
            // 
            this.area8CssClassTextBox.CueText = "CSS-Klasse";
            this.area8CssClassTextBox.Location = new Point(101, 259);
            this.area8CssClassTextBox.Name = "area8CssClassTextBox";
            this.area8CssClassTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area8CssClassTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area8CssClassTextBox.Properties.Appearance.Options.UseFont = true;
            this.area8CssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area8CssClassTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area8CssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area8CssClassTextBox.Properties.AutoHeight = false;
            this.area8CssClassTextBox.Properties.NullValuePrompt = null;
            this.area8CssClassTextBox.Size = new Size(114, 30);
            this.area8CssClassTextBox.TabIndex = 52;
            // 
            // area10InlineCssTextBox
            // 
            this.area10InlineCssTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.area10InlineCssTextBox.CueText = "Inline-CSS";
            this.area10InlineCssTextBox.Location = new Point(220, 333);
            this.area10InlineCssTextBox.Name = "area10InlineCssTextBox";
            this.area10InlineCssTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area10InlineCssTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area10InlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            this.area10InlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area10InlineCssTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area10InlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area10InlineCssTextBox.Properties.AutoHeight = false;
            this.area10InlineCssTextBox.Properties.NullValuePrompt = null;
            this.area10InlineCssTextBox.Size = new Size(268, 30);
            this.area10InlineCssTextBox.TabIndex = 59;
            // 
            // area9InlineCssTextBox
            // 
            this.area9InlineCssTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.area9InlineCssTextBox.CueText = "Inline-CSS";
            this.area9InlineCssTextBox.Location = new Point(220, 296);
            this.area9InlineCssTextBox.Name = "area9InlineCssTextBox";
            this.area9InlineCssTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area9InlineCssTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area9InlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            this.area9InlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area9InlineCssTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area9InlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area9InlineCssTextBox.Properties.AutoHeight = false;
            this.area9InlineCssTextBox.Properties.NullValuePrompt = null;
            this.area9InlineCssTextBox.Size = new Size(268, 30);
            this.area9InlineCssTextBox.TabIndex = 56;
            // 
            // area8InlineCssTextBox
            // 
            this.area8InlineCssTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.area8InlineCssTextBox.CueText = "Inline-CSS";
            this.area8InlineCssTextBox.Location = new Point(220, 259);
            this.area8InlineCssTextBox.Name = "area8InlineCssTextBox";
            this.area8InlineCssTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area8InlineCssTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area8InlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            this.area8InlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area8InlineCssTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area8InlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area8InlineCssTextBox.Properties.AutoHeight = false;
            this.area8InlineCssTextBox.Properties.NullValuePrompt = null;
            this.area8InlineCssTextBox.Size = new Size(268, 30);
            this.area8InlineCssTextBox.TabIndex = 53;
            // 
            // area7CssClassTextBox
            // 
            this.area7CssClassTextBox.CueText = "CSS-Klasse";
            this.area7CssClassTextBox.Location = new Point(101, 222);
            this.area7CssClassTextBox.Name = "area7CssClassTextBox";
            this.area7CssClassTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area7CssClassTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area7CssClassTextBox.Properties.Appearance.Options.UseFont = true;
            this.area7CssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area7CssClassTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area7CssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area7CssClassTextBox.Properties.AutoHeight = false;
            this.area7CssClassTextBox.Properties.NullValuePrompt = null;
            this.area7CssClassTextBox.Size = new Size(114, 30);
            this.area7CssClassTextBox.TabIndex = 49;
            // 
            // area7InlineCssTextBox
            // 
            this.area7InlineCssTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.area7InlineCssTextBox.CueText = "Inline-CSS";
            this.area7InlineCssTextBox.Location = new Point(220, 222);
            this.area7InlineCssTextBox.Name = "area7InlineCssTextBox";
            this.area7InlineCssTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area7InlineCssTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area7InlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            this.area7InlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area7InlineCssTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area7InlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area7InlineCssTextBox.Properties.AutoHeight = false;
            this.area7InlineCssTextBox.Properties.NullValuePrompt = null;
            this.area7InlineCssTextBox.Size = new Size(268, 30);
            this.area7InlineCssTextBox.TabIndex = 50;
            // 
            // area10Label
            // 
            this.area10Label.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area10Label.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area10Label.Appearance.Options.UseFont = true;
            this.area10Label.Appearance.Options.UseForeColor = true;
            this.area10Label.IsGrayed = false;
            this.area10Label.Location = new Point(0, 338);
            this.area10Label.Name = "area10Label";
            this.area10Label.Size = new Size(93, 19);
            this.area10Label.TabIndex = 57;
            this.area10Label.Text = "<BEREICH 10>";
            // 
            // area6InlineCssTextBox
            // 
            this.area6InlineCssTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.area6InlineCssTextBox.CueText = "Inline-CSS";
            this.area6InlineCssTextBox.Location = new Point(220, 185);
            this.area6InlineCssTextBox.Name = "area6InlineCssTextBox";
            this.area6InlineCssTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area6InlineCssTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area6InlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            this.area6InlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area6InlineCssTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area6InlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area6InlineCssTextBox.Properties.AutoHeight = false;
            this.area6InlineCssTextBox.Properties.NullValuePrompt = null;
            this.area6InlineCssTextBox.Size = new Size(268, 30);
            this.area6InlineCssTextBox.TabIndex = 47;
            // 
            // area9Label
            // 
            this.area9Label.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area9Label.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area9Label.Appearance.Options.UseFont = true;
            this.area9Label.Appearance.Options.UseForeColor = true;
            this.area9Label.IsGrayed = false;
            this.area9Label.Location = new Point(0, 301);
            this.area9Label.Name = "area9Label";
            this.area9Label.Size = new Size(85, 19);
            this.area9Label.TabIndex = 54;
            this.area9Label.Text = "<BEREICH 9>";
            // 
            // area6CssClassTextBox
            // 
            this.area6CssClassTextBox.CueText = "CSS-Klasse";
            this.area6CssClassTextBox.Location = new Point(101, 185);
            this.area6CssClassTextBox.Name = "area6CssClassTextBox";
            this.area6CssClassTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area6CssClassTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area6CssClassTextBox.Properties.Appearance.Options.UseFont = true;
            this.area6CssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area6CssClassTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area6CssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area6CssClassTextBox.Properties.AutoHeight = false;
            this.area6CssClassTextBox.Properties.NullValuePrompt = null;
            this.area6CssClassTextBox.Size = new Size(114, 30);
            this.area6CssClassTextBox.TabIndex = 46;
            // 
            // area8Label
            // 
            this.area8Label.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area8Label.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area8Label.Appearance.Options.UseFont = true;
            this.area8Label.Appearance.Options.UseForeColor = true;
            this.area8Label.IsGrayed = false;
            this.area8Label.Location = new Point(0, 264);
            this.area8Label.Name = "area8Label";
            this.area8Label.Size = new Size(85, 19);
            this.area8Label.TabIndex = 51;
            this.area8Label.Text = "<BEREICH 8>";
            // 
            // area5InlineCssTextBox
            // 
            this.area5InlineCssTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.area5InlineCssTextBox.CueText = "Inline-CSS";
            this.area5InlineCssTextBox.Location = new Point(220, 148);
            this.area5InlineCssTextBox.Name = "area5InlineCssTextBox";
            this.area5InlineCssTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area5InlineCssTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area5InlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            this.area5InlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area5InlineCssTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area5InlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area5InlineCssTextBox.Properties.AutoHeight = false;
            this.area5InlineCssTextBox.Properties.NullValuePrompt = null;
            this.area5InlineCssTextBox.Size = new Size(268, 30);
            this.area5InlineCssTextBox.TabIndex = 44;
            // 
            // area7Label
            // 
            this.area7Label.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area7Label.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area7Label.Appearance.Options.UseFont = true;
            this.area7Label.Appearance.Options.UseForeColor = true;
            this.area7Label.IsGrayed = false;
            this.area7Label.Location = new Point(0, 227);
            this.area7Label.Name = "area7Label";
            this.area7Label.Size = new Size(85, 19);
            this.area7Label.TabIndex = 48;
            this.area7Label.Text = "<BEREICH 7>";
            // 
            // area5CssClassTextBox
            // 
            this.area5CssClassTextBox.CueText = "CSS-Klasse";
            this.area5CssClassTextBox.Location = new Point(101, 148);
            this.area5CssClassTextBox.Name = "area5CssClassTextBox";
            this.area5CssClassTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area5CssClassTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area5CssClassTextBox.Properties.Appearance.Options.UseFont = true;
            this.area5CssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area5CssClassTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area5CssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area5CssClassTextBox.Properties.AutoHeight = false;
            this.area5CssClassTextBox.Properties.NullValuePrompt = null;
            this.area5CssClassTextBox.Size = new Size(114, 30);
            this.area5CssClassTextBox.TabIndex = 43;
            // 
            // area4InlineCssTextBox
            // 
            this.area4InlineCssTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.area4InlineCssTextBox.CueText = "Inline-CSS";
            this.area4InlineCssTextBox.Location = new Point(220, 111);
            this.area4InlineCssTextBox.Name = "area4InlineCssTextBox";
            this.area4InlineCssTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area4InlineCssTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area4InlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            this.area4InlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area4InlineCssTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area4InlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area4InlineCssTextBox.Properties.AutoHeight = false;
            this.area4InlineCssTextBox.Properties.NullValuePrompt = null;
            this.area4InlineCssTextBox.Size = new Size(268, 30);
            this.area4InlineCssTextBox.TabIndex = 41;
            // 
            // area6Label
            // 
            this.area6Label.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area6Label.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area6Label.Appearance.Options.UseFont = true;
            this.area6Label.Appearance.Options.UseForeColor = true;
            this.area6Label.IsGrayed = false;
            this.area6Label.Location = new Point(0, 190);
            this.area6Label.Name = "area6Label";
            this.area6Label.Size = new Size(85, 19);
            this.area6Label.TabIndex = 45;
            this.area6Label.Text = "<BEREICH 6>";
            // 
            // area3InlineCssTextBox
            // 
            this.area3InlineCssTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.area3InlineCssTextBox.CueText = "Inline-CSS";
            this.area3InlineCssTextBox.Location = new Point(220, 74);
            this.area3InlineCssTextBox.Name = "area3InlineCssTextBox";
            this.area3InlineCssTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area3InlineCssTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area3InlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            this.area3InlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area3InlineCssTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area3InlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area3InlineCssTextBox.Properties.AutoHeight = false;
            this.area3InlineCssTextBox.Properties.NullValuePrompt = null;
            this.area3InlineCssTextBox.Size = new Size(268, 30);
            this.area3InlineCssTextBox.TabIndex = 38;
            // 
            // area2InlineCssTextBox
            // 
            this.area2InlineCssTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.area2InlineCssTextBox.CueText = "Inline-CSS";
            this.area2InlineCssTextBox.Location = new Point(220, 37);
            this.area2InlineCssTextBox.Name = "area2InlineCssTextBox";
            this.area2InlineCssTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area2InlineCssTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area2InlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            this.area2InlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area2InlineCssTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area2InlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area2InlineCssTextBox.Properties.AutoHeight = false;
            this.area2InlineCssTextBox.Properties.NullValuePrompt = null;
            this.area2InlineCssTextBox.Size = new Size(268, 30);
            this.area2InlineCssTextBox.TabIndex = 35;
            // 
            // area5Label
            // 
            this.area5Label.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area5Label.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area5Label.Appearance.Options.UseFont = true;
            this.area5Label.Appearance.Options.UseForeColor = true;
            this.area5Label.IsGrayed = false;
            this.area5Label.Location = new Point(0, 153);
            this.area5Label.Name = "area5Label";
            this.area5Label.Size = new Size(85, 19);
            this.area5Label.TabIndex = 42;
            this.area5Label.Text = "<BEREICH 5>";
            // 
            // area4CssClassTextBox
            // 
            this.area4CssClassTextBox.CueText = "CSS-Klasse";
            this.area4CssClassTextBox.Location = new Point(101, 111);
            this.area4CssClassTextBox.Name = "area4CssClassTextBox";
            this.area4CssClassTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area4CssClassTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area4CssClassTextBox.Properties.Appearance.Options.UseFont = true;
            this.area4CssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area4CssClassTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area4CssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area4CssClassTextBox.Properties.AutoHeight = false;
            this.area4CssClassTextBox.Properties.NullValuePrompt = null;
            this.area4CssClassTextBox.Size = new Size(114, 30);
            this.area4CssClassTextBox.TabIndex = 40;
            // 
            // area1InlineCssTextBox
            // 
            this.area1InlineCssTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.area1InlineCssTextBox.CueText = "Inline-CSS";
            this.area1InlineCssTextBox.Location = new Point(220, 0);
            this.area1InlineCssTextBox.Name = "area1InlineCssTextBox";
            this.area1InlineCssTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area1InlineCssTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area1InlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            this.area1InlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area1InlineCssTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area1InlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area1InlineCssTextBox.Properties.AutoHeight = false;
            this.area1InlineCssTextBox.Properties.NullValuePrompt = null;
            this.area1InlineCssTextBox.Size = new Size(268, 30);
            this.area1InlineCssTextBox.TabIndex = 32;
            // 
            // area4Label
            // 
            this.area4Label.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area4Label.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area4Label.Appearance.Options.UseFont = true;
            this.area4Label.Appearance.Options.UseForeColor = true;
            this.area4Label.IsGrayed = false;
            this.area4Label.Location = new Point(0, 116);
            this.area4Label.Name = "area4Label";
            this.area4Label.Size = new Size(85, 19);
            this.area4Label.TabIndex = 39;
            this.area4Label.Text = "<BEREICH 4>";
            // 
            // area2CssClassTextBox
            // 
            this.area2CssClassTextBox.CueText = "CSS-Klasse";
            this.area2CssClassTextBox.Location = new Point(101, 37);
            this.area2CssClassTextBox.Name = "area2CssClassTextBox";
            this.area2CssClassTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area2CssClassTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area2CssClassTextBox.Properties.Appearance.Options.UseFont = true;
            this.area2CssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area2CssClassTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area2CssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area2CssClassTextBox.Properties.AutoHeight = false;
            this.area2CssClassTextBox.Properties.NullValuePrompt = null;
            this.area2CssClassTextBox.Size = new Size(114, 30);
            this.area2CssClassTextBox.TabIndex = 34;
            // 
            // area2Label
            // 
            this.area2Label.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area2Label.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area2Label.Appearance.Options.UseFont = true;
            this.area2Label.Appearance.Options.UseForeColor = true;
            this.area2Label.IsGrayed = false;
            this.area2Label.Location = new Point(0, 42);
            this.area2Label.Name = "area2Label";
            this.area2Label.Size = new Size(85, 19);
            this.area2Label.TabIndex = 33;
            this.area2Label.Text = "<BEREICH 2>";
            // 
            // area3CssClassTextBox
            // 
            this.area3CssClassTextBox.CueText = "CSS-Klasse";
            this.area3CssClassTextBox.Location = new Point(101, 74);
            this.area3CssClassTextBox.Name = "area3CssClassTextBox";
            this.area3CssClassTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area3CssClassTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area3CssClassTextBox.Properties.Appearance.Options.UseFont = true;
            this.area3CssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area3CssClassTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area3CssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area3CssClassTextBox.Properties.AutoHeight = false;
            this.area3CssClassTextBox.Properties.NullValuePrompt = null;
            this.area3CssClassTextBox.Size = new Size(114, 30);
            this.area3CssClassTextBox.TabIndex = 37;
            // 
            // area3Label
            // 
            this.area3Label.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area3Label.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area3Label.Appearance.Options.UseFont = true;
            this.area3Label.Appearance.Options.UseForeColor = true;
            this.area3Label.IsGrayed = false;
            this.area3Label.Location = new Point(0, 79);
            this.area3Label.Name = "area3Label";
            this.area3Label.Size = new Size(85, 19);
            this.area3Label.TabIndex = 36;
            this.area3Label.Text = "<BEREICH 3>";
            // 
            // area1CssClassTextBox
            // 
            this.area1CssClassTextBox.CueText = "CSS-Klasse";
            this.area1CssClassTextBox.Location = new Point(101, 0);
            this.area1CssClassTextBox.Name = "area1CssClassTextBox";
            this.area1CssClassTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area1CssClassTextBox.Properties.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area1CssClassTextBox.Properties.Appearance.Options.UseFont = true;
            this.area1CssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.area1CssClassTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            this.area1CssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.area1CssClassTextBox.Properties.AutoHeight = false;
            this.area1CssClassTextBox.Properties.NullValuePrompt = null;
            this.area1CssClassTextBox.Size = new Size(114, 30);
            this.area1CssClassTextBox.TabIndex = 31;
            // 
            // area1Label
            // 
            this.area1Label.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.area1Label.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.area1Label.Appearance.Options.UseFont = true;
            this.area1Label.Appearance.Options.UseForeColor = true;
            this.area1Label.IsGrayed = false;
            this.area1Label.Location = new Point(0, 5);
            this.area1Label.Name = "area1Label";
            this.area1Label.Size = new Size(85, 19);
            this.area1Label.TabIndex = 30;
            this.area1Label.Text = "<BEREICH 1>";
            // 
            // PageEditAreasContentControl
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.area10CssClassTextBox);
            this.Controls.Add(this.area9CssClassTextBox);
            this.Controls.Add(this.area8CssClassTextBox);
            this.Controls.Add(this.area10InlineCssTextBox);
            this.Controls.Add(this.area9InlineCssTextBox);
            this.Controls.Add(this.area8InlineCssTextBox);
            this.Controls.Add(this.area7CssClassTextBox);
            this.Controls.Add(this.area7InlineCssTextBox);
            this.Controls.Add(this.area10Label);
            this.Controls.Add(this.area6InlineCssTextBox);
            this.Controls.Add(this.area9Label);
            this.Controls.Add(this.area6CssClassTextBox);
            this.Controls.Add(this.area8Label);
            this.Controls.Add(this.area5InlineCssTextBox);
            this.Controls.Add(this.area7Label);
            this.Controls.Add(this.area5CssClassTextBox);
            this.Controls.Add(this.area4InlineCssTextBox);
            this.Controls.Add(this.area6Label);
            this.Controls.Add(this.area3InlineCssTextBox);
            this.Controls.Add(this.area2InlineCssTextBox);
            this.Controls.Add(this.area5Label);
            this.Controls.Add(this.area4CssClassTextBox);
            this.Controls.Add(this.area1InlineCssTextBox);
            this.Controls.Add(this.area4Label);
            this.Controls.Add(this.area2CssClassTextBox);
            this.Controls.Add(this.area2Label);
            this.Controls.Add(this.area3CssClassTextBox);
            this.Controls.Add(this.area3Label);
            this.Controls.Add(this.area1CssClassTextBox);
            this.Controls.Add(this.area1Label);
            this.Name = "PageEditAreasContentControl";
            this.Size = new Size(488, 368);
            ((ISupportInitialize)(this.area10CssClassTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area10CssClassTextBox)).EndInit();
            ((ISupportInitialize)(this.area9CssClassTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area9CssClassTextBox)).EndInit();
            ((ISupportInitialize)(this.area8CssClassTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area8CssClassTextBox)).EndInit();
            ((ISupportInitialize)(this.area10InlineCssTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area10InlineCssTextBox)).EndInit();
            ((ISupportInitialize)(this.area9InlineCssTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area9InlineCssTextBox)).EndInit();
            ((ISupportInitialize)(this.area8InlineCssTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area8InlineCssTextBox)).EndInit();
            ((ISupportInitialize)(this.area7CssClassTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area7CssClassTextBox)).EndInit();
            ((ISupportInitialize)(this.area7InlineCssTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area7InlineCssTextBox)).EndInit();
            ((ISupportInitialize)(this.area6InlineCssTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area6InlineCssTextBox)).EndInit();
            ((ISupportInitialize)(this.area6CssClassTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area6CssClassTextBox)).EndInit();
            ((ISupportInitialize)(this.area5InlineCssTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area5InlineCssTextBox)).EndInit();
            ((ISupportInitialize)(this.area5CssClassTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area5CssClassTextBox)).EndInit();
            ((ISupportInitialize)(this.area4InlineCssTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area4InlineCssTextBox)).EndInit();
            ((ISupportInitialize)(this.area3InlineCssTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area3InlineCssTextBox)).EndInit();
            ((ISupportInitialize)(this.area2InlineCssTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area2InlineCssTextBox)).EndInit();
            ((ISupportInitialize)(this.area4CssClassTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area4CssClassTextBox)).EndInit();
            ((ISupportInitialize)(this.area1InlineCssTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area1InlineCssTextBox)).EndInit();
            ((ISupportInitialize)(this.area2CssClassTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area2CssClassTextBox)).EndInit();
            ((ISupportInitialize)(this.area3CssClassTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area3CssClassTextBox)).EndInit();
            ((ISupportInitialize)(this.area1CssClassTextBox.Properties)).EndInit();
            ((ISupportInitialize)(this.area1CssClassTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each label and text box field is referenced by name in areaCssControlsInfos, so
        /// renaming, adding or removing one means updating that list as well.
        /// </summary>
        private CssClassTextEditBase area10CssClassTextBox;
        private CssClassTextEditBase area9CssClassTextBox;
        private CssClassTextEditBase area8CssClassTextBox;
        private InlineCssTextEditBase area10InlineCssTextBox;
        private InlineCssTextEditBase area9InlineCssTextBox;
        private InlineCssTextEditBase area8InlineCssTextBox;
        private CssClassTextEditBase area7CssClassTextBox;
        private InlineCssTextEditBase area7InlineCssTextBox;
        private MyLabelControl area10Label;
        private InlineCssTextEditBase area6InlineCssTextBox;
        private MyLabelControl area9Label;
        private CssClassTextEditBase area6CssClassTextBox;
        private MyLabelControl area8Label;
        private InlineCssTextEditBase area5InlineCssTextBox;
        private MyLabelControl area7Label;
        private CssClassTextEditBase area5CssClassTextBox;
        private InlineCssTextEditBase area4InlineCssTextBox;
        private MyLabelControl area6Label;
        private InlineCssTextEditBase area3InlineCssTextBox;
        private InlineCssTextEditBase area2InlineCssTextBox;
        private MyLabelControl area5Label;
        private CssClassTextEditBase area4CssClassTextBox;
        private InlineCssTextEditBase area1InlineCssTextBox;
        private MyLabelControl area4Label;
        private CssClassTextEditBase area2CssClassTextBox;
        private MyLabelControl area2Label;
        private CssClassTextEditBase area3CssClassTextBox;
        private MyLabelControl area3Label;
        /// <summary>
        /// Its position and size, together with area1Label and area1InlineCssTextBox, give the
        /// spacing the constructor reuses for every row.
        /// </summary>
        private CssClassTextEditBase area1CssClassTextBox;
        private MyLabelControl area1Label;
        /// <summary>
        /// Dispose checks this container for null before disposing it.
        /// </summary>
        private IContainer components = null;
    }
}
