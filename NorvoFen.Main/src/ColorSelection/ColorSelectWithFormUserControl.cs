/*
 * A colour field that paints the chosen colour as the background of a read-only combo editor,
 * shows its colour text, and opens a modal colour dialog when clicked. The colour is held as a
 * nullable Color and crosses the IGetSetValue boundary as HTML colour text through ControlValue.
 * Every visible change goes through PerformUpdateUI, which ends in DoUpdateUI repainting the
 * editor. The Right button serves as a reset button: it is hidden at runtime until SetAllowReset
 * is called, and pressing it writes the stored reset value back through ControlValue.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend;
using ZetaColorTools;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ColorSelection.Environment;
using NorvoFen.RuntimeGui.MiscControls;
using ColorHelper = ZetaColorTools.ColorHelper;

namespace NorvoFen.Main.ColorSelection
{
    [Designer(typeof(ExtendedControls.Core.Skinning.CustomTextEdit.MyButtonCustomerDesigner))]
    public sealed partial class ColorSelectWithFormUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
    {
        #region Private

        /// <summary>
        /// Null means no colour is chosen: ControlValue then returns null and DoUpdateUI paints
        /// Transparent.
        /// </summary>
        private Color? _selectedColor;

        private IColorScheme _colorScheme;
        /// <summary>
        /// Value written to ControlValue when the reset button is pressed; it stays null until
        /// SetAllowReset stores one.
        /// </summary>
        private object _resetValue;

        #endregion
        #region Public Properties

        /// <summary>
        /// Returns the shared text-edit default margin instead of the base control's default.
        /// </summary>
        protected override Padding DefaultMargin
        {
            get {return ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit.DefMargin; }
        }

        #endregion

        public ColorSelectWithFormUserControl()
        {
            InitializeComponent();

            // These handlers are attached only at runtime. Each one zeroes SelectionLength after
            // any mouse or click activity, so the hidden text editor never keeps a highlighted
            // selection.
            if (!DesignModeHelper.IsDesignMode)
            {
                nameTextBox.Click += (a, b) => nameTextBox.SelectionLength = 0;
                nameTextBox.MouseClick += (a, b) => nameTextBox.SelectionLength = 0;
                nameTextBox.DoubleClick += (a, b) => nameTextBox.SelectionLength = 0;
                nameTextBox.MouseLeave += (a, b) => nameTextBox.SelectionLength = 0;
                nameTextBox.MouseUp += (a, b) => nameTextBox.SelectionLength = 0;
                nameTextBox.MouseMove += (a, b) => nameTextBox.SelectionLength = 0;

                // First throws if there is no Right button; the designer adds exactly one, so this
                // finds it.
                nameTextBox.Properties.Buttons.First(b => b.Kind == ButtonPredefines.Right).Visible = false;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            // The getter always reports 16384 by 30 (2048*8), whatever was assigned, so layout
            // sees a fixed 30-pixel height; the setter still forwards to the base.
            get { return new Size(2048*8, 30); }
            set { base.MaximumSize = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            // As with MaximumSize, the reported minimum is always 10 by 30, independent of the
            // setter.
            get { return new Size(10, 30); }
            set { base.MinimumSize = value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ControlValue
        {
            // In the designer the getter returns the text for Color.Empty; at runtime it returns
            // null when nothing is chosen, otherwise the HTML text of the colour.
            get
            {
                if (DesignModeHelper.IsDesignMode)
                {
                    return ColorConvertingHelper.Instance.ConvertColorToHtmlColor(Color.Empty);
                }

                return !_selectedColor.HasValue ? null : ColorConvertingHelper.Instance.ConvertColorToHtmlColor(_selectedColor.Value);
            }
            set
            {
                if (DesignModeHelper.IsDesignMode)
                    return;

                // Null or a boxed Color.Empty clears the selection. Any other value is turned into
                // a string and handed to the HTML colour parser.
                if (value == null || Color.Empty.Equals(value))
                {
                    _selectedColor = null;
                }
                else
                {
                    _selectedColor = ColorConvertingHelper.Instance.ConvertHtmlColorToColor(ConvertHelper.ToString(value));
                }
                
                // Setting the value does not touch IsModified. The repaint rewrites the editor
                // text, and a change there raises ValueChanged through the TextChanged handler.
                PerformUpdateUI();
            }
        }

        public void SetColorScheme(IColorScheme colorScheme)
        {
            _colorScheme = colorScheme;
        }

        public void SetAdditionalButtonText(string value, Color clickColor)
        {
            
        }

        #region Implementation of IModifyAware

        public bool IsModified { get; set; }

        #endregion

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Painting stops early in the designer, while the host is exiting, or when the update
            // controller declines this update.
            if (DesignModeHelper.IsDesignMode)
                return;

            if (MainHost.Instance.IsExiting)
                return;

            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            // Both a null selection and Color.Empty become Transparent, so a missing colour is
            // painted as Transparent over the checkerboard image.
            var color = _selectedColor ?? Color.Transparent;

            if (color == Color.Empty)
                color = Color.Transparent;

            nameTextBox.BackgroundImage = ProducerSkinManager.Instance
                .CurrentSkin.ExternalResources.LogoImageDrawingResourcesHolder.Checkerboard;
            nameTextBox.Text = ColorConvertingHelper.Instance.GetColorText(color);

            var colorGrey = color.MakeGrayScale();
            // White text is used only when the grey value is below 128 and alpha is above 128. For
            // example, a colour with alpha 100 always gets black text, however dark it is.
            var textColor = (colorGrey.R < 128) && (color.A > 128) ? Color.White : Color.Black;

            nameTextBox.Enabled = true;
            nameTextBox.ForeColor = textColor;
            nameTextBox.BackColor = color;
        }

        /// <summary>
        /// Walks the control tree depth-first and repaints every instance of this control it finds,
        /// including the caller when it is reached. A null control does nothing.
        /// </summary>
        private static void UpdateUISame(Control control)
        {
            var a = control as ColorSelectWithFormUserControl;
            a?.PerformUpdateUI();

            if (control != null)
            {
                foreach (Control d in control.Controls)
                {
                    UpdateUISame(d);
                }
            }
        }

        /// <summary>
        /// Both EditValueChanged and TextChanged are wired to the handler that raises this event,
        /// so a single edit may raise it more than once.
        /// </summary>
        public event EventHandler ValueChanged;

        private void OnValueChanged(EventArgs args)
        {
            ValueChanged?.Invoke(this, args);
        }

        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            OnValueChanged(EventArgs.Empty);
        }

        private void ColorSelectUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // First paint once the control is loaded; until then the editor shows the
                // designer's placeholder value.
                PerformUpdateUI();
            }
        }

        private void selectColor()
        {
            // The dialog starts from the current colour, which may be null.
            var dialogResult = ColorSelectHelper.DoSelectColorWithDialog(
                this, _selectedColor, null, null, true, null, null);

            // Only an OK close with a non-null colour commits the change. Cancel leaves the
            // colour, IsModified and the display unchanged.
            if (dialogResult.ClosedWithOK && dialogResult.SelectedColor != null)
            {
                _selectedColor = dialogResult.SelectedColor;
                IsModified = true;
                PerformUpdateUI();
                // Refreshes the other instances that share the same parent after the selection
                // changes.
                UpdateUISame(Parent);
            }
        }

        private void nameTextBox_Click(object sender, EventArgs e)
        {
            // The text editor is hidden, so a click anywhere on the editor opens the dialog.
            selectColor();
        }

        public void SetAllowReset(object resetValue)
        {
            // A repeated call overwrites the stored value; the button is made visible each time.
            _resetValue = resetValue;
            var resetButton = nameTextBox.Properties.Buttons.First(b => b.Kind == ButtonPredefines.Right);
            resetButton.Visible = true;
        }

        private void nameTextBox_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Right)
            {
                // The reset goes through the ControlValue setter, so a null reset value clears the
                // colour. IsModified is not set on this path.
                ControlValue = _resetValue;
            }
        }
    }
}
