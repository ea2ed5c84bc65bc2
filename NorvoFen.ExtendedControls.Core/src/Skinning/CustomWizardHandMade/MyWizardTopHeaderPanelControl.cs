/*
 * Builds a wizard header strip whose size, spacing, colors and font are pinned to fixed values or
 * to the current skin's wizard header settings. At runtime the constructor applies the skin
 * values. After that, each overridden or hidden property ignores whatever is assigned to it and
 * writes or reports the pinned value instead. The properties are hidden from the property grid and
 * excluded from serialization, so form designer code never stores values that would contradict
 * them. Only Text passes assigned values through unchanged.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EltaTor.WinForms;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade
{
    public class MyWizardTopHeaderPanelControl : CustomUniColorPanel
    {
        public MyWizardTopHeaderPanelControl()
        {
            // Resolves to the hidden Height property below, so this writes 55 to the base control.
            Height = 55;

            if (!DesignModeHelper.IsDesignMode)
            {
                BackColor = ProducerSkinManager.Instance.CurrentSkin.WizardAppearanceInfos.HeaderBackColor;
                ForeColor = ProducerSkinManager.Instance.CurrentSkin.WizardAppearanceInfos.HeaderForeColor;
                // Writes the base padding directly, using the same value that the hidden Padding
                // property reports.
                base.Padding = new Padding(17, 0, 17, 0);
                Font = ProducerSkinManager.Instance.CurrentSkin.WizardAppearanceInfos.HeaderFont;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return ProducerSkinManager.Instance.CurrentSkin.WizardAppearanceInfos.HeaderBackColor; }
            // The assigned value is discarded: any assignment, even Color.Red, stores the skin's
            // header back color.
            set { base.BackColor = ProducerSkinManager.Instance.CurrentSkin.WizardAppearanceInfos.HeaderBackColor; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            get { return ProducerSkinManager.Instance.CurrentSkin.WizardAppearanceInfos.HeaderForeColor; }
            set { base.ForeColor = ProducerSkinManager.Instance.CurrentSkin.WizardAppearanceInfos.HeaderForeColor; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Height
        {
            get { return 55; }
            set { base.Height = 55; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Margin
        {
            get { return new Padding(0); }
            set { base.Margin = new Padding(0); }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Padding
        {
            get { return new Padding(17, 0, 17, 0); }
            set { base.Padding = new Padding(17, 0, 17, 0); }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font
        {
            get { return ProducerSkinManager.Instance.CurrentSkin.WizardAppearanceInfos.HeaderFont; }
            set { base.Font = ProducerSkinManager.Instance.CurrentSkin.WizardAppearanceInfos.HeaderFont; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get { return new Size(0, 55); }
            set { base.MinimumSize = new Size(0, 55); }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            // With both the minimum and maximum height at 55, the height is locked, while the
            // 16384 width bound leaves horizontal sizing open.
            get { return new Size(16384, 55); }
            set { base.MaximumSize = new Size(16384, 55); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }
    }
}
