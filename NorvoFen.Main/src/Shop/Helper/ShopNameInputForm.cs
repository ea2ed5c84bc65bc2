using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Shop.Helper
{
    /// <summary>Asks for a name (and, if wanted, lines of values, one per line), e.g. of an option and its values.</summary>
    public class ShopNameInputForm : ShopContentEditFormBase
    {
        private sealed class InputControl : DevExpressXtraUserControlBase
        {
            public readonly MyTextEdit NameTextBox = new MyTextEdit();
            public readonly MyMemoEdit LinesMemo = new MyMemoEdit();

            public InputControl(string nameLabel, string linesLabel)
            {
                // Sized first: an anchored input keeps its distance from the edge of this size, not of the default 150x150.
                Size = new Size(430, linesLabel == null ? 30 : 196);
                Controls.Add(new MyLabelControl { Text = nameLabel + ":", Location = new Point(0, 6), AutoSize = true });
                NameTextBox.Location = new Point(140, 0);
                NameTextBox.Width = 290;
                NameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                NameTextBox.EditValueChanged += (sender, args) =>
                {
                    NotifyNeedUpdateUI();
                    PerformUpdateUI(null);
                };
                Controls.Add(NameTextBox);

                if (linesLabel != null)
                {
                    Controls.Add(new MyLabelControl { Text = linesLabel + ":", Location = new Point(0, 42), AutoSize = true });
                    // Below its label, which is wider than the 140 px before the name box.
                    LinesMemo.Location = new Point(0, 62);
                    LinesMemo.Size = new Size(430, 134);
                    LinesMemo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    Controls.Add(LinesMemo);
                }
            }
        }

        private readonly InputControl _input;

        public ShopNameInputForm(string caption, string nameLabel, string name, string linesLabel = null, string[] lines = null)
        {
            Name = "ShopNameInputForm";
            _input = new InputControl(nameLabel, linesLabel);
            _input.NameTextBox.Text = name;
            if (lines != null) _input.LinesMemo.Text = string.Join("\r\n", lines);
            SetContent(_input, caption, new Size(478, linesLabel == null ? 140 : 310), () => !string.IsNullOrWhiteSpace(_input.NameTextBox.Text));
        }

        public string EnteredName => _input.NameTextBox.Text.Trim();

        /// <summary>The entered lines, trimmed, empty ones left out.</summary>
        public string[] EnteredLines => RuntimeBusinessLogic.Shop.ModelsHelper.ShopArticleAttributeHelper.Split(_input.LinesMemo.Text);
    }
}
