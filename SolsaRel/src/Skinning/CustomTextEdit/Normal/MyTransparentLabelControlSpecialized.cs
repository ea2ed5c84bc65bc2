/*
 * Cue-text support for a text edit. In place of the built-in null-value prompt, the editor lays a
 * separate label over itself in its parent's control collection; that label lets mouse hit tests
 * pass through and forwards clicks to its owner. The editor creates the label once its handle
 * exists and a parent is set. From then on its change handlers keep the label's text, color,
 * position and visibility in step, each update running inside a FocusPreserver scope, and the
 * label shows only while the editor is visible and its text is blank.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace SolsaRel.Skinning.CustomTextEdit.Normal
{
    /// <summary>
    /// A label placed over the editor to show cue text. It has no padding or margin, so its text
    /// lines up with the editor's own text area.
    /// </summary>
    class MyTransparentLabelControlSpecialized: LabelControl
    {
        private Control _owner;
        public const int WM_NCHITTEST = 0x84;
        public const int HTTRANSPARENT = (-1);


        /// <summary>
        /// Answering WM_NCHITTEST with HTTRANSPARENT makes Windows pass mouse input to the window
        /// beneath it in the same thread, so the cue does not block the editor.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_NCHITTEST)
            {
                m.Result = new IntPtr(HTTRANSPARENT);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Copies font, cursor and tab index from the owner and keeps the label out of the tab
        /// order. A MemoEdit owner gets wrapped text and a fixed size, and any other owner gets one
        /// line with vertical autosize. Horizontal alignment copies the owner's setting at this
        /// moment.
        /// </summary>
        public void Init(TextEdit owner)
        {
            _owner = owner;
            this.Font = owner.Font;
            this.TabStop = false;
            this.TabIndex = owner.TabIndex;
            this.Cursor = owner.Cursor;
            this.AutoEllipsis = true;
            this.AutoSizeMode = owner is MemoEdit ? LabelAutoSizeMode.None : LabelAutoSizeMode.Vertical;
            this.Appearance.TextOptions.WordWrap = owner is MemoEdit ? WordWrap.Wrap : WordWrap.NoWrap;
            this.Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            this.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.Appearance.TextOptions.HAlignment = owner.Properties.Appearance.TextOptions.HAlignment;

            this.Appearance.Options.UseTextOptions = true;
            this.Padding = Padding.Empty;
            this.Margin = Padding.Empty;
        }

        /// <summary>
        /// Padding and margin are cleared again after creation, and the Default overrides below
        /// return empty, so a reset also yields no spacing.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.Padding = Padding.Empty;
            this.Margin = Padding.Empty;
        }

        protected override Padding DefaultMargin
        {
            get
            {
                return Padding.Empty;
            }
        }

        protected override Padding DefaultPadding
        {
            get
            {
                return Padding.Empty;
            }
        }

        /// <summary>
        /// Passes the click on to the owner, so a click where the cue sits acts like a click on the
        /// editor.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (_owner != null)
            {
                InvokeOnClick(_owner, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The text edit that manages the cue label. CueText holds the text and AdditionalCueOffsetX
    /// shifts it sideways. Most overrides below call the base member first and then one or more of
    /// the label sync helpers.
    /// </summary>
    public class ExtendedManagedCueTextEdit : TextEdit
    {
        private MyTransparentLabelControlSpecialized _cueLabel;
        private string _cueText;
        private int _additionalCueOffsetX;

        public ExtendedManagedCueTextEdit()
        {
            this.Properties.Appearance.Changed += (object b, EventArgs c) => { this.showHideLabel(); this.changeLabelColor(); };
        }

        [DefaultValue("")]
        [Localizable(true)]
        public string CueText
        {
            get
            {
                return this._cueText;
            }
            set
            {
                this._cueText = value;
                this.changeLabelText();
                this.repositionLabel();
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                this.showHideLabel();
            }
        }

        public override Color BackColor {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                this.changeLabelColor();
            }
        }

        public override Cursor Cursor {
            get {
                return base.Cursor;
            }
            // MaskBox is the inner edit box, and its cursor is kept in step with both the editor
            // and the label.
            set {
                base.Cursor = value;
                if (_cueLabel != null) {
                    _cueLabel.Cursor = value;
                }
                MaskBox.Cursor = value;
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            this.changeLabelColor();
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.changeLabelColor();
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            this.showHideLabel();
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.showHideLabel();
        }
        protected override void OnProperties_PropertiesChanged(object sender, EventArgs e)
        {
            base.OnProperties_PropertiesChanged(sender, e);
            this.changeLabelColor();
            this.showHideLabel();
        }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            this.changeLabelColor();
            this.showHideLabel();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.repositionLabel();
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            this.showHideLabel();
        }
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            this.repositionLabel();
        }

        /// <summary>
        /// Moves any NullValuePrompt into CueText unless CueText is already set, then clears the
        /// prompt and its show-for-empty flag so the built-in prompt cannot draw along with the
        /// label. Example: with a prompt set and CueText empty, the prompt becomes the cue; with
        /// both set, CueText is kept and the prompt is dropped.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!string.IsNullOrEmpty(this.Properties.NullValuePrompt) && string.IsNullOrEmpty(this.CueText))
            {
                this.CueText = this.Properties.NullValuePrompt;
            }
            this.Properties.NullValuePrompt = null;
            this.Properties.NullValuePromptShowForEmptyValue = false;
            this.createLabel();
        }
        protected override void OnCursorChanged(EventArgs e)
        {
            base.OnCursorChanged(e);
            if (this._cueLabel != null)
            {
                this._cueLabel.Cursor = this.Cursor;
            }
            MaskBox.Cursor = this.Cursor;
        }

        /// <summary>
        /// At most one label is made, and only when a parent exists, because the label lives in the
        /// parent's Controls. BringToFront places it above the editor. This is called only from
        /// OnHandleCreated, so if there is no parent at that point, no label is made.
        /// </summary>
        private void createLabel()
        {
            if (this._cueLabel == null && Parent != null)
            {
                this._cueLabel = new MyTransparentLabelControlSpecialized();
                this._cueLabel.Init(this);
                Parent.Controls.Add(this._cueLabel);
                this.changeLabelColor();
                this.changeLabelText();
                this.repositionLabel();
                this._cueLabel.BringToFront();
            }
            this.showHideLabel();
        }

        /// <summary>
        /// The label sits in the parent's collection rather than the editor's, so it is disposed
        /// here along with the editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this._cueLabel != null)
            {
                this._cueLabel.Dispose();
                this._cueLabel = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Clamps both coordinates to at least 3, then adds the extra X offset. Example: an inner
        /// location of (2, 1) with an offset of 4 gives (7, 3).
        /// </summary>
        protected virtual Point CalculateCueLabelPosition(Point location)
        {
            int resultY = Math.Max(3, location.Y);

            return new Point(Math.Max(3, location.X) + AdditionalCueOffsetX, resultY);
        }

        [DefaultValue(0)]
        public virtual int AdditionalCueOffsetX
        {
            get { return _additionalCueOffsetX; }
            set
            {
                _additionalCueOffsetX = value;
                repositionLabel();
            }
        }
        /// <summary>
        /// Places the label in parent coordinates by adding the editor's Top and Left to the offset
        /// taken from the first child control's location. Example: an editor 200 by 24 with an
        /// offset of (3, 3) gives a label 200-3-6=191 wide and 24-6=18 high. With no border, the
        /// label is raised one more pixel.
        /// </summary>
        private void repositionLabel()
        {
            if (this._cueLabel != null)
            {
                using (new FocusPreserver(this))
                {
                    Point cueLabelLocation = CalculateCueLabelPosition(Controls[0].Location);
                    this._cueLabel.Top = Top + cueLabelLocation.Y;
                    this._cueLabel.Left = Left + cueLabelLocation.X;

                    _cueLabel.Width = Width - cueLabelLocation.X - 2* cueLabelLocation.Y;
                    _cueLabel.Height = Height - 2 * cueLabelLocation.Y;

                    if (this.BorderStyle == BorderStyles.NoBorder)
                    {
                        this._cueLabel.Top -= 1;
                    }
                }
            }
        }
        private void showHideLabel()
        {
            if (this._cueLabel != null)
            {
                using (new FocusPreserver(this))
                {
                    // IsNullOrWhiteSpace means text made only of spaces still shows the cue.
                    this._cueLabel.Visible = this.Visible && string.IsNullOrWhiteSpace(this.Text);
                }
            }
        }
        /// <summary>
        /// Hides the editor and sets the label hidden directly, whereas FullyShow leaves the label
        /// to the blank-text rule.
        /// </summary>
        public void FullyHide()
        {
            Hide();
            if (_cueLabel != null)
            {
                using (new FocusPreserver(this))
                {
                    _cueLabel.Visible = false;
                }
            }
        }
        public void FullyShow()
        {
            Visible = true;
            showHideLabel();
        }

        /// <summary>
        /// The cue color comes from SkinHelper, and the label's back color copies the editor's so
        /// the label blends with the editing area.
        /// </summary>
        private void changeLabelColor()
        {
            if (this._cueLabel != null)
            {
                using (new FocusPreserver(this))
                {
                    this._cueLabel.Appearance.ForeColor = SkinHelper.CueTextColor;
                    this._cueLabel.Appearance.BackColor = BackColor;
                    this._cueLabel.Appearance.Options.UseForeColor = true;
                    this._cueLabel.Appearance.Options.UseBackColor = true;
                }
            }
        }

        private void changeLabelText()
        {  
            if (this._cueLabel != null)
            {
                using (new FocusPreserver(this))
                {
                    // Cue text is trimmed, and a null value becomes an empty string.
                    this._cueLabel.Text = this.CueText?.Trim() ?? string.Empty;
                }
            }
        }

        /// <summary>
        /// Sets the alignment on the editor, and on the label if it already exists; a label made
        /// later picks up the editor's alignment in Init.
        /// </summary>
        public void SetAlignment(HorzAlignment alignment)
        {
            this.Properties.Appearance.TextOptions.HAlignment = alignment;
            this.Properties.Appearance.Options.UseTextOptions = true;

            if (_cueLabel != null)
            {
                _cueLabel.Appearance.TextOptions.HAlignment = alignment;
                _cueLabel.Appearance.Options.UseTextOptions = true;
            }
        }
    }
}
