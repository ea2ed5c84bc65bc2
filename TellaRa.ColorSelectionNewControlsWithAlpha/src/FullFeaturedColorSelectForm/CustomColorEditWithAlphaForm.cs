using System;
using System.Drawing;
using System.Windows.Forms;
using TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectControl.Frontend;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectForm
{
    /// <summary>
    /// The colour selection dialog: the full colour editor (<see cref="CustomColorEditorUserControl"/>)
    /// with its OK and Cancel buttons closing the dialog.
    /// </summary>
    public class CustomColorEditWithAlphaForm : Form
    {
        private readonly CustomColorEditorUserControl _editor;

        public CustomColorEditWithAlphaForm()
        {
            _editor = new CustomColorEditorUserControl { Location = Point.Empty };
            _editor.OKClicked += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            _editor.CancelClicked += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            _editor.SelectedColorChanged += (s, e) => SelectedColorChanged?.Invoke(this, new ColorChangedEventArgs(SelectedColor));

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = _editor.Size;
            Controls.Add(_editor);
            _editor.WireDefaultButtons(this);
        }

        public event EventHandler<ColorChangedEventArgs> SelectedColorChanged;

        public Color SelectedColor
        {
            get => _editor.SelectedColor;
            set => _editor.SelectedColor = value;
        }

        public MySimpleButton AdditionalButton => _editor.AdditionalButton;

        /// <summary>Where the dialog opens (screen coordinates); null: centred on its owner.</summary>
        public Point? RecommendedPosition { get; set; }

        public void SetColorScheme(Func<IColorScheme> colorScheme, bool allowAlpha)
        {
            _editor.SetColorScheme(colorScheme);
            _editor.SetAllowAlpha(allowAlpha);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (RecommendedPosition.HasValue)
            {
                StartPosition = FormStartPosition.Manual;
                Location = RecommendedPosition.Value;
            }

            base.OnLoad(e);
        }
    }
}
