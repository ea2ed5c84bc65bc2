using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.MainForm
{
    /// <summary>
    /// This control displays a 1 pixel high horizontal separator 
    /// whose color corresponds to the color defined by the current skin.<br/>
    /// It can be used as a spacer between other controls.
    /// </summary>
    public class MainFormOnePixelHorizontalSeparatorTop : CustomUniColorPanel
    {
        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="MainFormOnePixelHorizontalSeparatorTop"/> class.
        /// </summary>
        public MainFormOnePixelHorizontalSeparatorTop()
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                BackColor =
                ProducerSkinManager.Instance.CurrentSkin
                .MainFormRibbonAppearanceInfos.BelowRibbonSeparatorColor;
            }

            this.Dock = DockStyle.Top;
        }

        #endregion Constructors 

        #region Public Properties (5) 

        /// <summary>
        /// Gets or sets the background color for the control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get
            {
                return
                    ProducerSkinManager.Instance.CurrentSkin
                    .MainFormRibbonAppearanceInfos.BelowRibbonSeparatorColor;
            }
            set
            {
                base.BackColor =
                    ProducerSkinManager.Instance.CurrentSkin
                    .MainFormRibbonAppearanceInfos.BelowRibbonSeparatorColor;
            }
        }

        /// <summary>
        /// Gets or sets the text associated with this control.
        /// </summary>
        public override string Text
        {
            get { return String.Empty; }
            set { base.Text = String.Empty; }
        }

        /// <summary>
        /// Gets or sets the minimum size of the control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get
            {
                return new Size(10, 1);
            }
            set
            {
                base.MinimumSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum size of the control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            get
            {
                return new Size(16384, 1);
            }
            set
            {
                base.MaximumSize = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a control can receive focus.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TabStop
        {
            get
            {
                return false;
            }
            set
            {
                base.TabStop = false;
            }
        }

        #endregion Public Properties 
    }
}
