/*
 * Shows cue (placeholder) text as a separate label that sits over the editor in the parent's
 * control collection, in place of the built-in null value prompt. The label is created when the
 * handle is created, provided a parent is already set. After that, changes to text, edit value,
 * visibility, size, location, color, enabled state or properties reposition, recolor, or show and
 * hide it. The label lets hit tests pass through and forwards clicks to the editor. Its visibility
 * depends only on Visible and on whether Text is blank.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal
{
    internal sealed class FocusPreserver : IDisposable
    {
        public FocusPreserver(Control c)
        {
        }

        #region IDisposable Members

        void IDisposable.Dispose()
        {
        }

        #endregion
    }

    /// <summary>
    /// Answers WM_NCHITTEST with HTTRANSPARENT, so Windows routes mouse input to the window
    /// underneath, which is the editor. Init copies the font, tab index, cursor and horizontal
    /// alignment from the owner.
    /// </summary>
    internal class MyTransparentLabelControlSpecialized : LabelControl
    {
        private Control _owner;


        public const int WM_NCHITTEST = 0x84;
        public const int HTTRANSPARENT = (-1);

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_NCHITTEST)
            {
                m.Result = (IntPtr)HTTRANSPARENT;
                return;
            }

            base.WndProc(ref m);
        }

        public void Init(TextEdit owner)
        {
            _owner = owner;

            Font = owner.Font;
            TabStop = false;
            // TabStop is false, so the label never takes keyboard focus.
            TabIndex = owner.TabIndex;
            Cursor = owner.Cursor;

            AutoEllipsis = true; 

            AutoSizeMode = LabelAutoSizeMode.Vertical;
            // Text wraps only for MemoEdit owners. Any other owner gets a single line trimmed with
            // an ellipsis.
            Appearance.TextOptions.WordWrap = owner is MemoEdit ? WordWrap.Wrap : WordWrap.NoWrap;
            Appearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
            Appearance.TextOptions.VAlignment = VertAlignment.Top;
            Appearance.TextOptions.HAlignment = owner.Properties.Appearance.TextOptions.HAlignment;
            Appearance.Options.UseTextOptions = true;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Padding and margin are cleared again after creation, on top of the empty defaults
            // and the values set in Init.
            Padding = Padding.Empty;
            Margin = Padding.Empty;
        }

      
        protected override Padding DefaultMargin => Padding.Empty;

        protected override Padding DefaultPadding => Padding.Empty;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (_owner != null)
            {
                // The click lands on the label where HTTRANSPARENT is not honoured (mono): give the box the focus it would get.
                _owner.Focus();
                // Also raises the owner's Click event, so handlers attached to the editor run even
                // when the label received the click.
                InvokeOnClick(_owner, EventArgs.Empty);
            }
        }
    }

    public class ExtendedManagedCueTextEdit : TextEdit
    {
        private MyTransparentLabelControlSpecialized _cueLabel;
        private string _cueText;

        public ExtendedManagedCueTextEdit()
        {
            // Changes to appearance can alter the back color or the text state, so the label is
            // refreshed on every change.
            Properties.Appearance.Changed +=
                (b, c) =>
                {
                    showHideLabel();
                    changeLabelColor();
                };
        }

        /// <summary> Cue text. </summary>
        [DefaultValue("")]
        [Localizable(true)]
        public string CueText
        {
            get { return _cueText; }
            // Before the label exists, changeLabelText and repositionLabel do nothing. The stored
            // value is applied later, when createLabel runs.
            set
            {
                _cueText = value;
                changeLabelText();
                repositionLabel();
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                showHideLabel();
            }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                changeLabelColor();
            }
        }

        /// <summary>
        /// Keeps the label and the inner MaskBox on the same cursor as the editor.
        /// </summary>
        public override Cursor Cursor
        {
            get { return base.Cursor; }
            set
            {
                base.Cursor = value;
                if (_cueLabel != null)
                    _cueLabel.Cursor = value;
                MaskBox.Cursor = value;
            }
        }

        #region HandlingMethods

        /// <summary> Handler. </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            changeLabelColor();
        }

        /// <summary> Handler. </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            changeLabelColor();
        }

        /// <summary> Handler. </summary>
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();

            showHideLabel();
        }

        /// <summary> Handler. </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            showHideLabel();
        }

        /// <summary> Handler. </summary>
        protected override void OnProperties_PropertiesChanged(object sender, EventArgs e)
        {
            base.OnProperties_PropertiesChanged(sender, e);
            changeLabelColor();
            showHideLabel();
        }

        /// <summary> Handler. </summary>
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            changeLabelColor();
            showHideLabel();
        }

        /// <summary> Handler. </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            repositionLabel();
        }

        /// <summary> Handler. </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            showHideLabel();
        }

        /// <summary> Handler. </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);

            repositionLabel();
        }

        /// <summary> Handler. </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Moves a NullValuePrompt set through Properties into CueText, unless CueText already
            // has a value. The built-in prompt is then cleared so it is not drawn alongside the
            // label.
            if (!string.IsNullOrEmpty(Properties.NullValuePrompt) && string.IsNullOrEmpty(CueText))
                CueText = Properties.NullValuePrompt;

            Properties.NullValuePrompt = null;
            Properties.NullValuePromptShowForEmptyValue = false;

            // createLabel is only called from here. If Parent is still null at this point, no
            // label is created.
            createLabel();

        }

        /// <summary> Handler. </summary>
        protected override void OnCursorChanged(EventArgs e)
        {
            base.OnCursorChanged(e);
            if (_cueLabel != null)
                _cueLabel.Cursor = Cursor;
            MaskBox.Cursor = Cursor;
        }

        #endregion

        /// <summary> Creates the cue label. </summary>
        private void createLabel()
        {
            // The label is created at most once. It is added to the parent's controls rather than
            // the editor's, and BringToFront puts it above its siblings.
            if (_cueLabel == null && Parent != null)
            {
                _cueLabel = new MyTransparentLabelControlSpecialized();
                _cueLabel.Init(this);

                Parent.Controls.Add(_cueLabel);

                changeLabelColor();
                changeLabelText();
                repositionLabel();
                _cueLabel.BringToFront();
            }
            showHideLabel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _cueLabel != null)
            {
                _cueLabel.Dispose();
                _cueLabel = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Clamps the child location to at least 3 on each axis and adds the offset to X. For
        /// example, a child at (2, 4) with offset 0 gives (3, 4).
        /// </summary>
        protected virtual Point CalculateCueLabelPosition(Point location)
        {
            return new Point(Math.Max(3, location.X) + AdditionalCueOffsetX, Math.Max(3, location.Y));
        }

        private int _additionalCueOffsetX;
        [DefaultValue(0)]
        public virtual int AdditionalCueOffsetX { 
            get => _additionalCueOffsetX;
            set
            {
                _additionalCueOffsetX = value;
                repositionLabel();
            }
        }

        /// <summary> Repositions the label. </summary>
        private void repositionLabel()
        {
            if (_cueLabel != null)
            {
                using (new FocusPreserver(this))
                {
                    // Uses the location of the editor's first child control as the inner text
                    // origin.
                    var location = CalculateCueLabelPosition(Controls[0].Location);

                    // The label lives in the parent, so the editor's Top and Left are added to
                    // convert to parent coordinates.
                    _cueLabel.Top = Top + location.Y;
                    _cueLabel.Left = Left + location.X;

                    // For example, with Width 200, Height 30 and a location of (11, 4), the label
                    // is 200 - 11 - 8 = 181 wide and 30 - 8 = 22 high.
                    _cueLabel.Width = Width - location.X - 2 * location.Y;
                    _cueLabel.Height = Height - 2 * location.Y;

                    // Without a border, the label moves up one pixel.
                    if (BorderStyle == BorderStyles.NoBorder)
                        _cueLabel.Top -= 1;
                }
            }
        }

        private void showHideLabel()
        {
            if (_cueLabel != null)
            {
                using (new FocusPreserver(this))
                {
                    // Whitespace-only text counts as empty, so "   " still shows the cue.
                    _cueLabel.Visible = Visible && string.IsNullOrWhiteSpace(Text);
                }
            }
        }

        /// <summary>
        /// Hides the editor, and also sets the sibling cue label invisible directly.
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

        /// <summary>
        /// After showing the editor, label visibility is recomputed from Text rather than forced
        /// on.
        /// </summary>
        public void FullyShow()
        {
            Visible = true;
            showHideLabel();
        }

        private void changeLabelColor()
        {
            if (_cueLabel != null)
            {
                using (new FocusPreserver(this))
                {
                    // The fore color comes from the current skin's cue color. The back color
                    // copies the editor's BackColor so the label blends in.
                    _cueLabel.Appearance.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.CueTextColor;
                    _cueLabel.Appearance.BackColor = BackColor;
                    _cueLabel.Appearance.Options.UseForeColor = true;
                    _cueLabel.Appearance.Options.UseBackColor = true;
                }
            }
        }

        private void changeLabelText()
        {
            if (_cueLabel != null)
            {
                using (new FocusPreserver(this))
                {
                    // The cue text is trimmed, and a null value becomes an empty string.
                    _cueLabel.Text = CueText?.Trim() ?? string.Empty;
                }
            }
        }

        /// <summary>
        /// Applies the alignment to both the editor and the label. Otherwise the label's alignment
        /// is copied from the owner only once, in Init.
        /// </summary>
        public void SetAlignment(HorzAlignment alignment)
        {
            Properties.Appearance.TextOptions.HAlignment = alignment;
            Properties.Appearance.Options.UseTextOptions = true;

            if (_cueLabel != null)
            {
                _cueLabel.Appearance.TextOptions.HAlignment = alignment;
                _cueLabel.Appearance.Options.UseTextOptions = true;
            }
        }
    }
}
