/*
 * A one-pixel horizontal separator line in dialogs, in the skin's separator colour. It takes no
 * focus and keeps its height at one pixel whatever the designer sets.
 */
using System.ComponentModel;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;

namespace NorvoFen.ExtendedControls.Core.General
{
    public class LineUserControl : CustomUniColorPanel
    {
        private Color myColor => ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.SingleSeparatorLineInDialogs;

        public LineUserControl()
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                base.BackColor = myColor;
            }

            Height = 1;
            TabStop = false;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get => DesignModeHelper.IsDesignMode ? base.BackColor : myColor;
            set => base.BackColor = DesignModeHelper.IsDesignMode ? value : myColor;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize { get => new Size(10, 1); set => base.MinimumSize = value; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize { get => new Size(16384, 1); set => base.MaximumSize = value; }

        /// <summary>
        /// A line is its colour alone: the Text the designers give it (its name) is not drawn, which
        /// the panel would do as one pixel row of letters.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
        }
    }
}
