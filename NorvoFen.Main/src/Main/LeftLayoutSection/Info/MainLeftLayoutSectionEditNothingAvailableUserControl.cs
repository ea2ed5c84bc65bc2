/*
 * Fills the panel with one wrapped gray label saying the current preview selection has no layout
 * settings. It takes no input and keeps no state.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Main.LeftLayoutSection
{
    /// <summary>
    /// Shown when the selection in the preview has nothing the panel can edit.
    /// </summary>
    public class MainLeftLayoutSectionEditNothingAvailableUserControl : DevExpressXtraUserControlBase
    {
        public MainLeftLayoutSectionEditNothingAvailableUserControl()
        {
            // Docked to fill with autosizing off, so the text wraps within the control's width and
            // starts at the top.
            var label = new MyLabelControl
            {
                Dock = DockStyle.Fill,
                AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None,
                Text = "Für die Auswahl in der Vorschau gibt es keine Layout-Einstellungen.",
            };
            label.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label.Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;

            // A left padding of 10 and a width of 251 match the symlink article section's designed
            // size.
            Padding = new Padding(10, 0, 0, 0);
            Size = new Size(251, 60);
            Controls.Add(label);
        }
    }
}
