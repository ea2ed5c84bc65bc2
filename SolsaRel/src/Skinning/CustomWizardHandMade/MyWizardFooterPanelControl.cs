namespace SolsaRel.Skinning.CustomWizardHandMade
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using SolsaRel.Skinning.CustomButton.Normal;
    using SolsaRel.Skinning.CustomForm;
    using SolsaRel.Skinning.CustomUserControl;

    #endregion

    /// <summary>
    /// Wizard footer panel.
    /// </summary>
    public partial class MyWizardFooterPanelControl : MyUserControl
    {
        #region Fields

        /// <summary>
        /// Button delta.
        /// </summary>
        private readonly int _buttonDelta;

        /// <summary>
        /// Cancel button location.
        /// </summary>
        private Point _initialCancelButtonLocation;

        /// <summary>
        /// Finish button location.
        /// </summary>
        private Point _initialFinishButtonLocation;

        /// <summary>
        /// Next button location.
        /// </summary>
        private Point _initialNextButtonLocation;

        /// <summary>
        /// Previous button location.
        /// </summary>
        private Point _initialPreviousButtonLocation;

        /// <summary>
        /// Want show the finish button.
        /// </summary>
        private bool _wantShowFinishButton;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the MyWizardFooterPanelControl class.
        /// </summary>
        public MyWizardFooterPanelControl()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                this._buttonDelta = this.buttonNext.Left - this.buttonPrevious.Left - this.buttonPrevious.Width;
                this.WantShowFinishButton = this.WantShowFinishButton;

                this.recordButtonLocations();
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Minimum size.
        /// </summary>
        public override Size MinimumSize
        {
            get
            {
                return new Size(0, this.bottomPanel.Height);
            }

            set
            {
                base.MinimumSize = value;
            }
        }

        /// <summary>
        /// Max size.
        /// </summary>
        public override Size MaximumSize
        {
            get
            {
                return new Size(16384, this.bottomPanel.Height);
            }

            set
            {
                base.MaximumSize = value;
            }
        }

        /// <summary>
        /// Want show the finish button.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool WantShowFinishButton
        {
            get
            {
                return this._wantShowFinishButton;
            }

            set
            {
                this._wantShowFinishButton = value;
                this.repositionButtons();
                this.recordButtonLocations();
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the previous button.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MySimpleButton PreviousButton
        {
            get
            {
                return this.buttonPrevious;
            }
        }

        /// <summary>
        /// Gets the next button.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MySimpleButton NextButton
        {
            get
            {
                return this.buttonNext;
            }
        }

        /// <summary>
        /// Gets the finish button.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MySimpleButton FinishButton
        {
            get
            {
                return this.buttonFinish;
            }
        }

        /// <summary>
        /// Gets the cancel button.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MySimpleButton CancelButton
        {
            get
            {
                return this.buttonCancel;
            }
        }

        /// <summary>
        /// Gets the inner panel
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control InnerPanel
        {
            get
            {
                return this.bottomPanel;
            }
        }

        /// <summary>
        /// Gets the initial location of previous button.
        /// </summary>
        public Point InitialPreviousButtonLocation
        {
            get
            {
                return this._initialPreviousButtonLocation;
            }
        }

        /// <summary>
        /// Gets the initial location of next button.
        /// </summary>
        public Point InitialNextButtonLocation
        {
            get
            {
                return this._initialNextButtonLocation;
            }
        }

        /// <summary>
        /// Gets the initial location of finish button.
        /// </summary>
        public Point InitialFinishButtonLocation
        {
            get
            {
                return this._initialFinishButtonLocation;
            }
        }

        /// <summary>
        /// Gets the initial location of cancel button.
        /// </summary>
        public Point InitialCancelButtonLocation
        {
            get
            {
                return this._initialCancelButtonLocation;
            }
        }

        /// <summary>
        /// Record button locations.
        /// </summary>
        private void recordButtonLocations()
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                this._initialPreviousButtonLocation = this.PreviousButton.Location;
                this._initialNextButtonLocation = this.NextButton.Location;
                this._initialFinishButtonLocation = this.FinishButton.Location;
                this._initialCancelButtonLocation = this.CancelButton.Location;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The size of the control is changed.
        /// </summary>
        /// <param name="e">Event args</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.recordButtonLocations();
        }

        /// <summary>
        /// Reposition buttons.
        /// </summary>
        private void repositionButtons()
        {
            this.FinishButton.Visible = this._wantShowFinishButton;

            if (this._wantShowFinishButton)
            {
                this.NextButton.Left = this.FinishButton.Left - this.NextButton.Width - this._buttonDelta;
            }
            else
            {
                this.NextButton.Left = this.FinishButton.Left;
            }

            this.PreviousButton.Left = this.NextButton.Left - this.PreviousButton.Width - this._buttonDelta;
        }

        #endregion
    }
}
