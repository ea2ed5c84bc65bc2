/*
 * A single theme color row: a swatch panel, a label showing the color's text, and a check box that
 * marks the item as protected when unchecked and then disables the swatch and its popup.
 * Initialize copies a ThemeItem's value, caption and protection into the controls, and Value
 * converts between HTML color strings and the stored Color. Clicking the swatch opens a popup
 * whose color editor is built once, on first open, and reports picks back through NeedUpdateUI,
 * which updates the stored color, the swatch and the label. Outside the designer, the size
 * overrides hold the control's height to the swatch's height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Windows.Common;
using TellaRa.Runtime;
using NorvoFen.DesktopDesigner.Properties;
using NorvoFen.RuntimeBusinessLogic.Template.Themes;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;

namespace NorvoFen.DesktopDesigner.UI.Themes
{
    public partial class ThemeSingleColorEditControl : DevExpressXtraUserControlBase
    {
        private ThemeItem _themeItem;
        private int _index;
        private Color _color;

        public ThemeSingleColorEditControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                Height = colorPanel.Height;
            }
        }
        
        public string ThemeItemUniqueID
        {
            get { return _themeItem.UniqueID; }
        }

        public bool IsProtected
        {
            get { return !this.colorAccentCheckEdit.Checked; }
        }

        public void Initialize(ThemeItem themeItem, int index)
        {
            _themeItem = themeItem;
            _index = index;
            // With no public name, the designer caption serves as a format template filled with
            // the one-based position, so index 0 yields 1.
            this.colorAccentCheckEdit.Text = String.IsNullOrEmpty(themeItem.PublicName) ? string.Format(this.colorAccentCheckEdit.Text, index + 1) : themeItem.PublicName;
            this.colorAccentCheckEdit.ToolTip = themeItem.UniqueID;
            this.Value = themeItem.Value;
            this.colorAccentCheckEdit.Checked = !themeItem.IsProtected;
            
            PerformUpdateUI();
        }

        /// <summary>
        /// Uppercases hex strings, so "#ff8800" shows as "#FF8800"; other values, such as color
        /// names, and null or empty input pass through unchanged.
        /// </summary>
        private static string makeThemeColorName(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            if (value.StartsWith("#"))
            {
                return value.ToUpperInvariant();
            }

            return value;
        }

        public override Size MinimumSize
        {
            get
            {
                if (DesignMode)
                {
                    return base.MinimumSize;
                }

                // At run time the minimum height always equals the swatch's height, so the row
                // cannot be stretched vertically; the setter applies the same rule and keeps only
                // the requested width.
                return new Size(Width, colorPanel.Height);
            }
            set
            {
                if (DesignMode)
                {
                    base.MinimumSize = value;
                    return;
                }

                base.MinimumSize = new Size(value.Width, colorPanel.Height);
            }
        }

        public override Size MaximumSize
        {
            get
            {
                if (DesignMode)
                {
                    return base.MaximumSize;
                }

                // When read at run time, the maximum width is fixed at 1024, while the setter
                // keeps the caller's width; height is pinned to the swatch in both.
                return new Size(1024, colorPanel.Height);
            }
            set
            {
                if (DesignMode)
                {
                    base.MaximumSize = value;
                    return;
                }

                base.MaximumSize = new Size(value.Width, colorPanel.Height);
            }
        }

        private Color color
        {
            get { return _color; }
            set
            {
                _color = value;
                colorPanel.BackColor = value;
            }
        }

        public string Value
        {
            get
            {
                // Reads the stored field, so it reflects picks from the popup editor as well as
                // values set through this property.
                return ColorTranslator.ToHtml(_color);
            }
            set
            {
                color = ColorTranslator.FromHtml(value);
                this.colorNameTextEdit.Text = makeThemeColorName(value);
            }
        }

        private void colorPanel_Click(object sender, EventArgs e)
        {
            popupContainerEdit1.ShowPopup();
        }

        private void colorEditorControl_NeedUpdateUI(object sender, EventArgs e)
        {
            // The swatch, field and label are updated from the editor's SelectedColor; the label
            // is built from Value, which reads the field just assigned.
            colorPanel.BackColor = ((ColorEditorUserControl) sender).SelectedColor;
            _color = ((ColorEditorUserControl)sender).SelectedColor;
            colorNameTextEdit.Text = makeThemeColorName(Value);
        }

        private void popupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
            checkCreatePopupContent();
        }

        private void checkCreatePopupContent()
        {
            // The editor is created only while the popup container is still empty, so later
            // openings reuse the same instance and its single event subscription.
            if (popupContainerControl1.Controls.Count <= 0)
            {
                ColorEditorUserControl colorEditorControl = new ColorEditorUserControl
                                                                {
                                                                    Dock = DockStyle.Fill,
                                                                    Location = new Point(0, 0),
                                                                    Margin = new Padding(0),
                                                                    Name = "colorEditorControl",
                                                                    MinimumSize = new Size(372, 398),
                                                                    TabIndex = 1
                                                                };
                colorEditorControl.NeedUpdateUI += colorEditorControl_NeedUpdateUI;
                popupContainerControl1.Controls.Add(colorEditorControl);
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // The swatch and the popup are usable only while the check box is checked, which
                // is when IsProtected is false.
                colorPanel.Enabled = this.colorAccentCheckEdit.Checked;
                popupContainerEdit1.Enabled = this.colorAccentCheckEdit.Checked;
            }
        }

        private void colorAccentCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void ThemeSingleColorEditControl_Load(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void colorNameTextEdit_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                // Copies the label text without leading or trailing '#' and spaces, so "#FF8800"
                // goes to the clipboard as "FF8800".
                Clipboard.SetText(colorNameTextEdit.Text.Trim(new []{'#', ' '}));
            }
        }
    }
}
