/*
 * Edits one shop option's text in a single box chosen by mode. The two multi-line modes use a memo
 * that fills the control; a single-line box docked at the top serves the other modes, and it masks
 * characters for a password. Initialize must come first: it keeps the view model, initializes its
 * model against the shop context and sets the placeholder as cue text. FillItemToControls shows
 * the current value. FillControlsToItem writes it back, then lets the model reset it when it
 * equals the default. CanStore tells a hosting form whether OK may be enabled.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;

namespace NorvoFen.Main.Shop.OptionValues
{
    /// <summary>The text of a shop option: one line, several lines, HTML source or a password.</summary>
    public class ShopOptionValueTextEditControl : DevExpressXtraUserControlBase
    {
        public enum Mode
        {
            SingleLine,
            MultiLinePlainText,
            MultiLineHtmlSource,
            Password
        }

        private readonly TextEdit _textBox;
        private ShopOptionValueViewModel _model;

        public ShopOptionValueTextEditControl(Mode mode)
        {
            if (mode == Mode.MultiLinePlainText || mode == Mode.MultiLineHtmlSource)
            {
                var memo = new MyMemoEdit { Dock = DockStyle.Fill };
                if (mode == Mode.MultiLineHtmlSource)
                {
                    // A monospaced font and no wrapping keep each line of HTML source as typed.
                    // Long lines scroll sideways instead of breaking.
                    memo.Font = new Font(FontFamily.GenericMonospace, 10F);
                    memo.Properties.WordWrap = false;
                    memo.Properties.ScrollBars = ScrollBars.Both;
                }
                _textBox = memo;
            }
            else
            {
                var text = new MyTextEdit { Dock = DockStyle.Top };
                if (mode == Mode.Password) text.Properties.UseSystemPasswordChar = true;
                _textBox = text;
            }
            // Each edit triggers an immediate UI update, so the hosting form re-reads CanStore
            // while the user types.
            _textBox.EditValueChanged += (sender, args) =>
            {
                NotifyNeedUpdateUI();
                PerformUpdateUI(null);
            };
            Controls.Add(_textBox);
            Name = "ShopOptionValueTextEditControl";
        }

        public void Initialize(ShopOptionValueViewModel model)
        {
            _model = model;
            _model.Model.Initialize(MainHost.Instance.ShopContext);
            // The cue text is set only when the box is a MyTextEdit and the option has a non-empty
            // placeholder.
            if (_textBox is MyTextEdit textEdit && !string.IsNullOrEmpty(model.Info?.Placeholder))
            {
                textEdit.CueText = model.Info.Placeholder;
            }
        }

        /// <summary>A required option needs a text (or its default).</summary>
        public bool CanStore => _model.Info == null || !_model.Info.IsRequired || !string.IsNullOrWhiteSpace(_textBox.Text) || !string.IsNullOrEmpty(_model.Info.DefaultValue);

        public override void FillItemToControls()
        {
            base.FillItemToControls();
            _textBox.Text = _model.ValueFullIntelli;
        }

        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // The value is set before the default check, so the check compares the text just
            // entered.
            _model.Model.Value = _textBox.Text;
            // A text equal to the default is not stored, so the option follows its default.
            _model.Model.CheckResetIfDefault(MainHost.Instance.ShopContext, false);
        }
    }
}
