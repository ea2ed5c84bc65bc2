/*
 * Button edit that shows its cue text in a separate transparent label placed over the editor in
 * the parent container, instead of the built-in null-value prompt. The label is created once the
 * handle exists and a parent is set. From then on, changes to properties, appearance, buttons,
 * text, size, location, visibility, enabled state and cursor each call one or more helpers that
 * show or hide, recolor, retext or move the label. Each helper does nothing while the label is
 * null, so changes made before creation only take effect when createLabel runs them. The label is
 * visible only while the editor is visible and its Text is empty.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using static System.Math;

namespace SolsaRel.Skinning.CustomButtonEdit
{
    public class ExtendedManagedCueButtonEdit : ButtonEdit
    {
        private MyTransparentLabelControlSpecialized _cueLabel;
        private string _cueText;
        private int _additionalCueOffsetX;

        /// <summary>
        /// The label and the mask box follow the editor's cursor, so the same cursor shows over the
        /// cue text and over the text area.
        /// </summary>
        protected override void OnCursorChanged(EventArgs e)
        {
            base.OnCursorChanged(e);
            if (_cueLabel != null)
            {
                _cueLabel.Cursor = Cursor;
            }

            MaskBox.Cursor = Cursor;
        }

        public override Cursor Cursor
        {
            get
            {
                return base.Cursor;
            }

            set
            {
                base.Cursor = value;
                if (_cueLabel != null)
                {
                    _cueLabel.Cursor = value;
                }

                MaskBox.Cursor = value;
            }
        }

        public ExtendedManagedCueButtonEdit()
            : base()
        {
            // Appearance changes recolor the label. Button collection changes also move it,
            // because the label width depends on the widths of the visible buttons.
            Properties.Appearance.Changed += (b, c) =>
            {
                showHideLabel();
                changeLabelColor();
            };

            Properties.Buttons.CollectionChanged += (b, c) =>
            {
                showHideLabel();
                changeLabelColor();
                repositionLabel();
            };
        }

        [DefaultValue("")]
        [Localizable(true)]
        public string CueText
        {
            get
            {
                return _cueText;
            }

            set
            {
                _cueText = value;
                changeLabelText();
                repositionLabel();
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
                showHideLabel();
            }
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                base.BackColor = value;
                changeLabelColor();
            }
        }

        /// <summary>
        /// Sums the widths of the visible buttons and counts 28 for any button whose Width is zero
        /// or less. Two visible buttons of width 0 and 20 give 48.
        /// </summary>
        protected virtual int ButtonsWidths
        {
            get
            {
                int addedButtonsWidth = 0;
                foreach (EditorButton but in Properties.Buttons)
                {
                    if (but.Visible)
                    {
                        addedButtonsWidth += but.Width > 0
                            ? but.Width
                            : 28;
                    }
                }

                return addedButtonsWidth;
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            changeLabelColor();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            changeLabelColor();
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            showHideLabel();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            showHideLabel();
        }

        protected override void OnProperties_PropertiesChanged(object sender, EventArgs e)
        {
            base.OnProperties_PropertiesChanged(sender, e);
            changeLabelColor();
            showHideLabel();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            changeLabelColor();
            showHideLabel();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            repositionLabel();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            showHideLabel();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            repositionLabel();
        }

        /// <summary>
        /// A NullValuePrompt set on the properties is moved into CueText unless CueText already has
        /// a value. The built-in prompt is then switched off, so only the label shows the cue.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            if (!string.IsNullOrEmpty(Properties.NullValuePrompt))
            {
                if (string.IsNullOrEmpty(CueText))
                {
                    CueText = Properties.NullValuePrompt;
                }
            }

            Properties.NullValuePrompt = null;
            Properties.NullValuePromptShowForEmptyValue = false;
            createLabel();
        }

        /// <summary>
        /// The label is added to the parent's controls and brought to the front, so it draws above
        /// the editor. If Parent is null, no label is created, and only the next OnHandleCreated
        /// call tries again.
        /// </summary>
        private void createLabel()
        {
            if ((_cueLabel == null) && (Parent != null))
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

        /// <summary>
        /// The label sits in the parent's control collection but is held by this editor, so it is
        /// disposed together with the editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_cueLabel != null))
            {
                _cueLabel.Dispose();
                _cueLabel = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Keeps at least 3 pixels from the left and top, then adds AdditionalCueOffsetX to X. A
        /// location of (2,5) with an offset of 4 gives (7,5).
        /// </summary>
        protected virtual Point CalculateCueLabelPosition(Point location)
        {
            int indentTopX = Max(3, location.Y);
            return new Point(
                Max(3, location.X) + AdditionalCueOffsetX,
                indentTopX);
        }

        [DefaultValue(0)]
        public virtual int AdditionalCueOffsetX
        {
            get
            {
                return _additionalCueOffsetX;
            }

            set
            {
                _additionalCueOffsetX = value;
                repositionLabel();
            }
        }

        private void repositionLabel()
        {
            if (_cueLabel != null)
            {
                using (new FocusPreserver(this))
                {
                    // The first child control's location gives the inset, and adding the editor's
                    // Top and Left turns it into parent coordinates.
                    var loc = CalculateCueLabelPosition(Controls[0].Location);
                    _cueLabel.Top = Top + loc.Y;
                    _cueLabel.Left = Left + loc.X;
                    // The width subtracts the left inset, twice the top inset and the button
                    // widths. The height leaves the top inset above and below. For a 200x24 editor
                    // with an inset of (3,4) and one default button, this gives 200-3-8-28=161 by
                    // 24-8=16.
                    _cueLabel.Width = Width - loc.X - 2 * loc.Y - ButtonsWidths;
                    _cueLabel.Height = Height - 2 * loc.Y;
                }
            }
        }

        private void showHideLabel()
        {
            if (_cueLabel != null)
            {
                using (new FocusPreserver(this))
                {
                    _cueLabel.Visible = Visible && string.IsNullOrEmpty(Text);
                }
            }
        }

        private void changeLabelColor()
        {
            if (_cueLabel != null)
            {
                using (new FocusPreserver(this))
                {
                    _cueLabel.Appearance.ForeColor = SkinHelper.CueTextColor;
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
                    // Null cue text shows as empty, and any other cue text is trimmed of
                    // surrounding whitespace.
                    _cueLabel.Text = CueText == null
                        ? string.Empty
                        : CueText.Trim();
                }
            }
        }
    }
}
