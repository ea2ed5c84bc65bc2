/*
 * Turns a tab control into a wizard page host. On the first parent change outside design mode it
 * hooks its form's Load event; on load it finds a header and a footer panel among its parent's
 * controls, wires the footer's four buttons to its own click handlers, makes Next and Cancel the
 * form's accept and cancel buttons, selects the first page and resets the buttons. OnCreateControl
 * strips tab headers and borders so pages look like plain panels. Next and Previous raise public
 * events and then step one page themselves unless a handler already moved the page or a page
 * change was cancelled.
 */
namespace SolsaRel.Skinning.CustomWizardHandMade
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTab;
    using DevExpress.XtraTab.ViewInfo;

    using SolsaRel.Skinning.CustomButton.Normal;
    using SolsaRel.Skinning.CustomForm;

    #endregion

    /// <summary>
    /// Wizard tab control.
    /// </summary>
    public class MyWizardTabControl : XtraTabControl
    {
        #region Fields

        /// <summary>
        /// Auto connected.
        /// </summary>
        private bool _autoConnected;

        /// <summary>
        /// Cancel next.
        /// </summary>
        private bool _cancelNext;

        /// <summary>
        /// Footer panel.
        /// </summary>
        private MyWizardFooterPanelControl _footer;

        /// <summary>
        /// Header panel.
        /// </summary>
        private MyWizardTopHeaderPanelControl _header;

        /// <summary>
        /// Ignore selection change.
        /// </summary>
        private bool _ignoreSelectionChange;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the MyWizardTabControl class.
        /// </summary>
        public MyWizardTabControl()
        {
            // Subscribes the SelectedPageChanged and SelectedPageChanging handlers.
            this.InitializeComponent();
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Cancel button click.
        /// </summary>
        public event EventHandler CancelButtonClick;

        /// <summary>
        /// Next button click.
        /// </summary>
        public event EventHandler NextButtonClick;

        /// <summary>
        /// Finish button click.
        /// </summary>
        public event EventHandler FinishButtonClick;

        /// <summary>
        /// Previous button click.
        /// </summary>
        public event EventHandler PreviousButtonClick;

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
                // _footer stays null until the form's Load handler finds a footer sibling, so this
                // and the other button getters throw NullReferenceException before then.
                return this._footer.PreviousButton;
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
                return this._footer.NextButton;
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
                return this._footer.FinishButton;
            }
        }

        /// <summary>
        /// Gets cancel button.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MySimpleButton CancelButton
        {
            get
            {
                return this._footer.CancelButton;
            }
        }

        /// <summary>
        /// Show tab header.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DefaultBoolean ShowTabHeader
        {
            // Hidden from the property grid and from designer serialization;
            // makeTabControlInvisible sets this in code each time the control is created.
            get
            {
                return base.ShowTabHeader;
            }

            set
            {
                base.ShowTabHeader = value;
            }
        }

        /// <summary>
        /// Border style.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BorderStyles BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }

            set
            {
                base.BorderStyle = value;
            }
        }

        /// <summary>
        /// Border style for the page.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BorderStyles BorderStylePage
        {
            // As with BorderStyle, the value is forced to NoBorder in makeTabControlInvisible.
            get
            {
                return base.BorderStylePage;
            }

            set
            {
                base.BorderStylePage = value;
            }
        }

        /// <summary>
        /// Gets the look and feel.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel
        {
            get
            {
                return base.LookAndFeel;
            }
        }

        /// <summary>
        /// Control border padding.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Padding
        {
            // Declared with new, so code that uses an XtraTabControl reference, such as
            // makeTabControlInvisible, reaches the base property directly and not this one.
            get
            {
                return base.Padding;
            }

            set
            {
                base.Padding = value;
            }
        }

        /// <summary>
        /// Margin.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Padding Margin
        {
            get
            {
                return base.Margin;
            }

            set
            {
                base.Margin = value;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Parent changed.
        /// </summary>
        /// <param name="e">Arguments</param>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // _autoConnected is set only when FindForm finds a form, so if the control gets a
            // parent before it is placed on a form, later parent changes try again.
            if (!DesignModeHelper.IsDesignMode && !this._autoConnected)
            {
                this.autoConnect();
            }
        }

        /// <summary>
        /// Key down.
        /// </summary>
        /// <param name="e">Arguments</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Ctrl+Tab is marked as suppressed both before the base handler sees the key and again
            // after it has run.
            if (e.Control && e.KeyCode == Keys.Tab)
            {
                // Suppress CTRL + TAB, because we might have other tab controls inside that should not contain the tab
                // feature.
                e.SuppressKeyPress = true;
            }

            base.OnKeyDown(e);

            if (e.Control && e.KeyCode == Keys.Tab)
            {
                // Suppress CTRL + TAB, because we might have other tab controls inside that should not contain the tab
                // feature.
                e.SuppressKeyPress = true;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Auto connects the control to panels.
        /// </summary>
        private void autoConnect()
        {
            // FindForm returns null while the control is not yet inside a form, in which case
            // nothing is hooked.
            Form form = this.FindForm();
            if (form != null)
            {
                this._autoConnected = true;

                // Runs at form Load, when the sibling panels exist. If there are several footers,
                // each one's buttons get wired, but _footer and the form's accept and cancel
                // buttons end up pointing at the last footer in the Controls order.
                form.Load += (o, a) =>
                    {
                        if (this.Parent != null)
                        {
                            foreach (object c in this.Parent.Controls)
                            {
                                // The header type is tested first, and a control only reaches the
                                // footer test if it is not a header.
                                var header = c as MyWizardTopHeaderPanelControl;
                                if (header != null)
                                {
                                    this._header = header;
                                }
                                else
                                {
                                    var footer = c as MyWizardFooterPanelControl;
                                    if (footer != null)
                                    {
                                        this._footer = footer;

                                        this._footer.PreviousButton.Click += this.PreviousButton_Click;
                                        this._footer.NextButton.Click += this.NextButton_Click;
                                        this._footer.FinishButton.Click += this.FinishButton_Click;
                                        this._footer.CancelButton.Click += this.CancelButton_Click;

                                        // With these set, Enter clicks Next and Escape clicks
                                        // Cancel on the form.
                                        form.AcceptButton = this._footer.NextButton;
                                        form.CancelButton = this._footer.CancelButton;
                                    }
                                }
                            }
                        }

                        // Requires a header sibling whenever there is at least one page, because
                        // _header is used here without a null check. The header text is assigned
                        // directly rather than left to SelectedPageChanged.
                        if (this.TabPages.Count > 0)
                        {
                            this._ignoreSelectionChange = true;
                            this.SelectedTabPageIndex = 0;
                            this._header.Text = this.TabPages[0].Text;
                            this._ignoreSelectionChange = false;
                        }

                        // ResetButtons reads _footer, so a footer sibling must have been found by
                        // this point.
                        this.ResetButtons();
                    };
            }
        }

        /// <summary>
        /// Make the tab control invisible.
        /// </summary>
        /// <param name="tabControl">Tab control</param>
        private static void makeTabControlInvisible(XtraTabControl tabControl)
        {
            // The settings go through the XtraTabControl reference, so they hit the base
            // properties. The result is the first page selected, no tab strip, no borders, a flat
            // non-default look and 9 pixels of padding and margin on every side.
            tabControl.SelectedTabPageIndex = 0;
            tabControl.ShowTabHeader = DefaultBoolean.False;
            tabControl.BorderStyle = BorderStyles.NoBorder;
            tabControl.BorderStylePage = BorderStyles.NoBorder;
            tabControl.LookAndFeel.Style = LookAndFeelStyle.Flat;
            tabControl.LookAndFeel.UseDefaultLookAndFeel = false;
            tabControl.Padding = new Padding(9);
            tabControl.Margin = new Padding(9);

            // Only pages present at creation time get zero margin; pages added later keep their
            // own margin.
            foreach (XtraTabPage page in tabControl.TabPages)
            {
                page.Margin = new Padding(0);
            }
        }

        /// <summary>
        /// Create tab page collection.
        /// </summary>
        /// <returns>Tab page collection</returns>
        protected override XtraTabPageCollection CreateTabCollection()
        {
            // Because of this, every page created through the collection's CreatePage is a
            // MyWizardTabPage.
            return new MyWizardTabPageCollection(this);
        }

        /// <summary>
        /// Create control.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Called after base creation so these settings are not overwritten by the base setup.
            makeTabControlInvisible(this);
        }

        #endregion

        /// <summary>
        /// This method initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            this.SelectedPageChanged += this.MyWizardTabControl_SelectedPageChanged;
            this.SelectedPageChanging += this.MyWizardTabControl_SelectedPageChanging;

            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reset buttons.
        /// </summary>
        public void ResetButtons()
        {
            // The footer records these locations when it is constructed, when WantShowFinishButton
            // is set and on every resize. This moves the buttons back to that layout.
            this.PreviousButton.Location = this._footer.InitialPreviousButtonLocation;
            this.NextButton.Location = this._footer.InitialNextButtonLocation;
            this.FinishButton.Location = this._footer.InitialFinishButtonLocation;
            this.CancelButton.Location = this._footer.InitialCancelButtonLocation;

            this.PreviousButton.Enabled = true;
            this.PreviousButton.Visible = true;
            // Captions come from the SkinningResources strings, replacing any text a page handler
            // set earlier.
            this.PreviousButton.Text = SkinningResources.MyWizardTabControl_ResetButtons_Back;
            this.NextButton.Enabled = true;
            this.NextButton.Visible = true;
            this.NextButton.Text = SkinningResources.MyWizardTabControl_ResetButtons_Next;
            this.FinishButton.Enabled = true;
            // Finish follows the footer's WantShowFinishButton flag. The other three buttons are
            // always made visible and enabled.
            this.FinishButton.Visible = this._footer.WantShowFinishButton;
            this.FinishButton.Text = SkinningResources.MyWizardTabControl_ResetButtons_Finish;
            this.CancelButton.Enabled = true;
            this.CancelButton.Visible = true;
            this.CancelButton.Text = SkinningResources.MyWizardTabControl_ResetButtons_Cancel;
        }

        #region Methods

        /// <summary>
        /// The selected page has been changed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void MyWizardTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // _header is null before the form's Load handler runs, and page changes before then
            // leave no header to update.
            if (!DesignModeHelper.IsDesignMode && this._header != null)
            {
                this._header.Text = e.Page.Text;
            }
        }

        /// <summary>
        /// The selected page is about to change.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void MyWizardTabControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
        }

        /// <summary>
        /// Cancel button click.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // The delegate is copied to a local variable so the null check and the call see the
            // same subscriber list.
            EventHandler onCancelButtonClick = this.CancelButtonClick;
            if (onCancelButtonClick != null) onCancelButtonClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// Finish button click.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void FinishButton_Click(object sender, EventArgs e)
        {
            EventHandler onFinishButtonClick = this.FinishButtonClick;
            if (onFinishButtonClick != null) onFinishButtonClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// Next button click.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void NextButton_Click(object sender, EventArgs e)
        {
            // Cleared before handlers run, so only a page-change cancellation raised during this
            // click blocks the automatic step.
            this._cancelNext = false;

            bool pageChanged = false;
            EventHandler onNextButtonClick = this.NextButtonClick;

            if (onNextButtonClick != null)
            {
                // A handler may move the page itself; the index before and after its call is
                // compared to detect that.
                int oldIndex = this.SelectedTabPageIndex;
                onNextButtonClick(this, EventArgs.Empty);
                int newIndex = this.SelectedTabPageIndex;

                pageChanged = oldIndex != newIndex;
            }

            // For example, with 3 pages at index 1 and no handler, the page moves to index 2. At
            // index 2, the last page, nothing moves. If a handler jumps to index 0, pageChanged is
            // true and no extra step is taken. If a handler's page change was cancelled,
            // _cancelNext keeps the page where it is.
            if (!this._cancelNext && !pageChanged && this.SelectedTabPageIndex < this.TabPages.Count - 1)
            {
                this.SelectedTabPageIndex = this.SelectedTabPageIndex + 1;
            }
        }

        /// <summary>
        /// The selected page is about to change.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        protected override void OnSelectedPageChanging(object sender, ViewInfoTabPageChangingEventArgs e)
        {
            // e.Cancel is read only after the base processing of the changing notification has
            // run.
            base.OnSelectedPageChanging(sender, e);

            if (e.Cancel)
            {
                // This flag is read only by NextButton_Click; Previous steps back regardless of
                // it.
                this._cancelNext = true;
            }
        }

        /// <summary>
        /// Previous button click.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void PreviousButton_Click(object sender, EventArgs e)
        {
            bool pageChanged = false;
            EventHandler onPreviousButtonClick = this.PreviousButtonClick;

            if (onPreviousButtonClick != null)
            {
                int oldIndex = this.SelectedTabPageIndex;
                onPreviousButtonClick(this, EventArgs.Empty);
                int newIndex = this.SelectedTabPageIndex;

                pageChanged = oldIndex != newIndex;
            }

            // For example, a click at index 2 with no handler moves to index 1. At index 0 the
            // page stays put.
            if (!pageChanged && this.SelectedTabPageIndex > 0)
            {
                this.SelectedTabPageIndex = this.SelectedTabPageIndex - 1;
            }
        }
        #endregion
    }
}
