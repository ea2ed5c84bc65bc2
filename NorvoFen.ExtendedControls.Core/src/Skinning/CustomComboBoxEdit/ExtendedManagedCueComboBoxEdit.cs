/*
 * Gives a DevExpress ComboBoxEdit a cue text drawn by a separate transparent label, which sits
 * over the editor as a sibling in the parent's controls and replaces the built-in null-value
 * prompt. The label appears once the handle is created while a parent exists. From then on,
 * appearance, text, visibility, size, location, button and cursor changes call three helpers.
 * showHideLabel keeps the label visible only while the editor is visible and empty, and
 * changeLabelColor uses the skin cue colour on the editor's back colour. repositionLabel places
 * the label inside the border and left of the visible buttons. While no label exists, all helpers
 * return without effect.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit
{
    public class ExtendedManagedCueComboBoxEdit : ComboBoxEdit
    {
        /// <summary>
        /// Belongs to Parent.Controls, not to this editor, so its position is set in the parent's
        /// coordinates; the editor disposes it.
        /// </summary>
        private MyTransparentLabelControlSpecialized _cueLabel;
        private string _cueText;
        private int _additionalCueOffsetX;

        public ExtendedManagedCueComboBoxEdit()
        {
            // Appearance changes refresh the label's visibility and colours, and button list
            // changes also refit its width, which leaves room for the buttons.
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
            get => _cueText;
            set
            {
                // The stored value is kept as given, while the label text is the trimmed value, or
                // empty for null.
                _cueText = value;
                changeLabelText();
                repositionLabel();
            }
        }

        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                showHideLabel();
            }
        }

        public override Color BackColor
        {
            get => base.BackColor;
            set
            {
                base.BackColor = value;
                changeLabelColor();
            }
        }

        /// <summary>
        /// Adds up the widths of the visible buttons, taking 28 for any with a Width of 0 or less,
        /// so buttons of 0 and 20 give 48.
        /// </summary>
        protected virtual int ButtonsWidths
        {
            get
            {
                int width = 0;
                foreach (EditorButton editorButton in Properties.Buttons)
                {
                    if (editorButton.Visible)
                    {
                        width += editorButton.Width > 0 ? editorButton.Width : 28;
                    }
                }

                return width;
            }
        }

        protected override void OnCursorChanged(System.EventArgs e)
        {
            base.OnCursorChanged(e);

            if (_cueLabel != null)
            {
                _cueLabel.Cursor = Cursor;
            }

            // MaskBox and the cue label get the same cursor as the editor, both here and in the
            // Cursor setter.
            MaskBox.Cursor = Cursor;
        }

        public override System.Windows.Forms.Cursor Cursor
        {
            get => base.Cursor;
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

        protected override void OnBackColorChanged(System.EventArgs e)
        {
            base.OnBackColorChanged(e);
            changeLabelColor();
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            changeLabelColor();
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            showHideLabel();
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            showHideLabel();
        }

        protected override void OnProperties_PropertiesChanged(object sender, System.EventArgs e)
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

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);

            repositionLabel();
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);

            // A NullValuePrompt set beforehand is taken over as the cue text, but only if CueText
            // is still empty. Afterwards the built-in prompt is switched off, so only the label
            // shows a placeholder.
            if (!string.IsNullOrEmpty(Properties.NullValuePrompt) && string.IsNullOrEmpty(CueText))
            {
                CueText = Properties.NullValuePrompt;
            }
            Properties.NullValuePrompt = null;
            Properties.NullValuePromptShowForEmptyValue = false;

            // Without a parent at this point no label is created, and only a later OnHandleCreated
            // can make one.
            createLabel();
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            showHideLabel();
        }

        protected override void OnLocationChanged(System.EventArgs e)
        {
            base.OnLocationChanged(e);

            repositionLabel();
        }

        private void createLabel()
        {
            // The label is added to the parent as a sibling of this editor and then brought to the
            // front so it is drawn above it.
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

            // Called whether or not a label was made; with no label it has no effect.
            showHideLabel();
        }

        protected override void Dispose(bool disposing)
        {
            // The label is disposed before the base editor, and the field is cleared so the
            // helpers stop touching it.
            if (disposing && _cueLabel != null)
            {
                _cueLabel.Dispose();
                _cueLabel = null;
            }
            base.Dispose(disposing);
        }

        protected virtual Point CalculateCueLabelPosition(Point location)
        {
            // Each coordinate is at least 3, and AdditionalCueOffsetX shifts only X; an inner
            // location of (5, 1) with an offset of 0 gives (5, 3).
            int yOffset = System.Math.Max(3, location.Y);

            return new Point(System.Math.Max(3, location.X) + AdditionalCueOffsetX, yOffset);
        }

        [DefaultValue(0)]
        public virtual int AdditionalCueOffsetX
        {
            get => _additionalCueOffsetX;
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
                    // Uses the location of the editor's first child control. An editor 150 wide
                    // and 24 high, with an offset of (3, 3) and two 28-wide buttons, gives a label
                    // 150 − 3 − 6 − 56 = 85 wide and 18 high.
                    Point borderOffset = CalculateCueLabelPosition(Controls[0].Location);
                    _cueLabel.Top = Top + borderOffset.Y;
                    _cueLabel.Left = Left + borderOffset.X;
                    _cueLabel.Width = Width - borderOffset.X - 2 * borderOffset.Y - ButtonsWidths;
                    _cueLabel.Height = Height - (2 * borderOffset.Y);
                }
            }
        }

        private void showHideLabel()
        {
            if (_cueLabel != null)
            {
                using (new FocusPreserver(this))
                {
                    // Shown only when the editor is Visible and its Text is null or empty, so any
                    // selected or typed text hides it.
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
                    var dialogElementAppearance = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;
                    _cueLabel.Appearance.ForeColor = dialogElementAppearance.TextBoxAppearanceInfos.CueTextColor;
                    // The editor's BackColor is copied so the label matches the editor surface
                    // beneath it.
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
                    _cueLabel.Text = CueText == null ? string.Empty : CueText.Trim();
                }
            }
        }
    }
}
