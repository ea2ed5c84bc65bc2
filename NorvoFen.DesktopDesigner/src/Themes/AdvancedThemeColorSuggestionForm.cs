/*
 * Shows a dialog for four whole-number colour settings (main angle, delta angle, saturation and
 * light), each paired with a checkbox that marks it as random, and exposes them through read-only
 * properties for the caller to read after the dialog closes. On Load it centres on its parent and
 * reads the last settings back through PersistanceHelper. Only the OK button's Click handler
 * writes them back, so Cancel, or closing the window another way, discards the edits, including a
 * Reset. Ticking a random checkbox disables the matching spin editor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using Zeta.EnterpriseLibrary.Common;

namespace NorvoFen.DesktopDesigner.UI.Themes
{
    /// <summary>
    /// Class AdvancedThemeColorSuggestionForm
    /// </summary>
    public partial class AdvancedThemeColorSuggestionForm : RuntimeGui.BaseControls.DevExpressXtraFormBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AdvancedThemeColorSuggestionForm"/> class.
        /// </summary>
        public AdvancedThemeColorSuggestionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the main angle.
        /// </summary>
        /// <value>The main angle.</value>
        public int MainAngle
        {
            // Spin editors are set to whole numbers (IsFloatValue false), so the cast keeps the
            // full value; the designer caps this one at 360, e.g. 45 comes back as 45.
            get { return (int)mainAngleControl.Value; }
        }

        /// <summary>
        /// Gets the delta angle.
        /// </summary>
        /// <value>The delta angle.</value>
        public int DeltaAngle
        {
            // Capped at 90 by the designer.
            get { return (int)deltaAngleControl.Value; }
        }

        /// <summary>
        /// Gets the saturation.
        /// </summary>
        /// <value>The saturation.</value>
        public int Saturation
        {
            // Capped at 100 by the designer.
            get { return (int)saturationControl.Value; }
        }

        /// <summary>
        /// Gets the light.
        /// </summary>
        /// <value>The light.</value>
        public int Light
        {
            // Capped at 100 by the designer.
            get { return (int)lightControl.Value; }
        }

        /// <summary>
        /// Gets a value indicating whether [random main angle].
        /// </summary>
        /// <value><c>true</c> if [random main angle]; otherwise, <c>false</c>.</value>
        public bool RandomMainAngle
        {
            // When true, the caller reads MainAngle from a control the user could not edit,
            // because its editor is disabled.
            get { return chkRandomMainAngle.Checked; }
        }

        /// <summary>
        /// Gets a value indicating whether [random delta angle].
        /// </summary>
        /// <value><c>true</c> if [random delta angle]; otherwise, <c>false</c>.</value>
        public bool RandomDeltaAngle
        {
            get { return chkRandomDeltaAngle.Checked; }
        }
       
        /// <summary>
        /// Gets a value indicating whether [random saturation].
        /// </summary>
        /// <value><c>true</c> if [random saturation]; otherwise, <c>false</c>.</value>
        public bool RandomSaturation
        {
            get { return chkRandomSaturation.Checked; }
        }

        /// <summary>
        /// Gets a value indicating whether [random light].
        /// </summary>
        /// <value><c>true</c> if [random light]; otherwise, <c>false</c>.</value>
        public bool RandomLight
        {
            get { return chkRandomLight.Checked; }
        }

        /// <summary>
        /// Runs before the form is shown, so restored values are in place on first display.
        /// </summary>
        private void AdvancedThemeColorSuggestionForm_Load(object sender, EventArgs e)
        {
            CenterToParent();
            // Each setting is read back under the same key that buttonOK_Click writes. It is
            // converted by ConvertHelper together with the control's present value, which is the
            // designer default.
            mainAngleControl.Value = ConvertHelper.ToDecimal(PersistanceHelper.RestoreValue("mainAngleControl.Value"), mainAngleControl.Value);
            deltaAngleControl.Value = ConvertHelper.ToDecimal(PersistanceHelper.RestoreValue("deltaAngleControl.Value"), deltaAngleControl.Value);
            saturationControl.Value = ConvertHelper.ToDecimal(PersistanceHelper.RestoreValue("saturationControl.Value"), saturationControl.Value);
            lightControl.Value = ConvertHelper.ToDecimal(PersistanceHelper.RestoreValue("lightControl.Value"), lightControl.Value);
            // The checkbox keys end with a space, both here and in buttonOK_Click. Both sides must
            // keep the exact same string, or the saved state will not be found.
            chkRandomMainAngle.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("chkRandomMainAngle.Checked "), chkRandomMainAngle.Checked);
            chkRandomDeltaAngle.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("chkRandomDeltaAngle.Checked "), chkRandomDeltaAngle.Checked);
            chkRandomSaturation.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("chkRandomSaturation.Checked "), chkRandomSaturation.Checked);
            chkRandomLight.Checked = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("chkRandomLight.Checked "), chkRandomLight.Checked);
        }

        /// <summary>
        /// Fills in defaults that lie within each editor's maximum. Nothing is persisted until OK
        /// is pressed.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            mainAngleControl.Value = 0;
            deltaAngleControl.Value = 30;
            saturationControl.Value = 100;
            lightControl.Value = 50;
            // Checking every box also raises each CheckedChanged handler that sees a change, which
            // disables the matching spin editor.
            chkRandomMainAngle.Checked = true;
            chkRandomDeltaAngle.Checked = true;
            chkRandomSaturation.Checked = true;
            chkRandomLight.Checked = true;
        }

        /// <summary>
        /// buttonOK has DialogResult OK, so the form closes with that result once this handler has
        /// saved the values.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            PersistanceHelper.SaveValue("mainAngleControl.Value", mainAngleControl.Value);
            PersistanceHelper.SaveValue("deltaAngleControl.Value", deltaAngleControl.Value);
            PersistanceHelper.SaveValue("saturationControl.Value", saturationControl.Value);
            PersistanceHelper.SaveValue("lightControl.Value", lightControl.Value);
            // The keys here must match those in AdvancedThemeColorSuggestionForm_Load, including
            // the trailing space.
            PersistanceHelper.SaveValue("chkRandomMainAngle.Checked ", chkRandomMainAngle.Checked);
            PersistanceHelper.SaveValue("chkRandomDeltaAngle.Checked ", chkRandomDeltaAngle.Checked);
            PersistanceHelper.SaveValue("chkRandomSaturation.Checked ", chkRandomSaturation.Checked);
            PersistanceHelper.SaveValue("chkRandomLight.Checked ", chkRandomLight.Checked);
        }

        private void AdvancedThemeColorSuggestionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// An editor is usable only while its value is not random; the other three handlers follow
        /// the same rule.
        /// </summary>
        private void chkRandomMainAngle_CheckedChanged(object sender, EventArgs e)
        {
            mainAngleControl.Enabled = !chkRandomMainAngle.Checked;
        }

        private void chkRandomDeltaAngle_CheckedChanged(object sender, EventArgs e)
        {
            deltaAngleControl.Enabled = !chkRandomDeltaAngle.Checked;
        }

        private void chkRandomSaturation_CheckedChanged(object sender, EventArgs e)
        {
            saturationControl.Enabled = !chkRandomSaturation.Checked;
        }

        private void chkRandomLight_CheckedChanged(object sender, EventArgs e)
        {
            lightControl.Enabled = !chkRandomLight.Checked;
        }
    }
}
