using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Properties;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade
{
	/// <summary>
	///		A wizard's TabControl.
	/// </summary>
	public class MyWizardTabControl : XtraTabControl
	{
		/// <summary>
		/// Indicates whether buttons have been connected to controls automatically.
		/// </summary>
		private bool _autoConnected;

		/// <summary>
		/// Controls whether the next tab should be shown when the user moves on to the next page.
		/// </summary>
		private bool _cancelNext;

		/// <summary>
		/// The automatically discovered footer.
		/// </summary>
		private MyWizardFooterPanelControl _footer;

		/// <summary>
		/// The automatically discovered header.
		/// </summary>
		private MyWizardTopHeaderPanelControl _header;

		/// <summary>
		/// Instructs the tab control to ignore the next tab change.
		/// </summary>
		private bool _ignoreSelectionChange;

		/// <summary>
		/// Constructor of the <see cref="MyWizardTabControl"/> class.
		/// </summary>
		public MyWizardTabControl()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The "previous" buttton.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MySimpleButton PreviousButton => this._footer.PreviousButton;

		/// <summary>
		/// The "next" buttton.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MySimpleButton NextButton => this._footer.NextButton;

		/// <summary>
		/// The "finish" buttton.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MySimpleButton FinishButton => this._footer.FinishButton;

		/// <summary>
		/// The "cancel" buttton.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MySimpleButton CancelButton => this._footer.CancelButton;

		/// <summary>
		/// Auto-discovers the surrounding form, header and footer,
		/// to make the wizard work, some time after the parent has changed.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);

			if (!DesignModeHelper.IsDesignMode && !this._autoConnected)
			{
				this.autoConnect();
			}
		}

		/// <summary>
		/// Suppresses Ctrl+Tab key presses so that the focus isn't changed elsewhere.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.Tab)
			{
				e.SuppressKeyPress = true;
			}

			base.OnKeyDown(e);

			if (e.Control && e.KeyCode == Keys.Tab)
			{
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Discovers the surrounding form, header and footer.
		/// </summary>
		private void autoConnect()
		{
			var form = this.FindForm();
			if (form != null)
			{
				this._autoConnected = true;
				form.Load += delegate
				{
					if (this.Parent != null)
					{
						foreach (var control in this.Parent.Controls)
						{
							if (control is MyWizardTopHeaderPanelControl header)
							{
								this._header = header;
							}
							else if (control is MyWizardFooterPanelControl footer)
							{
								this._footer = footer;

								this._footer.PreviousButton.Click += this.PreviousButton_Click;
								this._footer.NextButton.Click += this.NextButton_Click;
								this._footer.FinishButton.Click += this.FinishButton_Click;
								this._footer.CancelButton.Click += this.CancelButton_Click;

								form.AcceptButton = this._footer.NextButton;
								form.CancelButton = this._footer.CancelButton;
							}
						}
					}

					// Show the first tab page and set the header text.
					if (this.TabPages.Count > 0)
					{
						this._ignoreSelectionChange = true;
						this.SelectedTabPageIndex = 0;
						if (this._header != null)
						{
							this._header.Text = this.TabPages[0].Text;
						}
						this._ignoreSelectionChange = false;
					}

					// Display the correct buttons for the selected tab page.
					this.ResetButtons();
					return;
				};
			}
		}

		/// <summary>
		/// Configures the given <paramref name="tabControl" /> as per the requirements in the specification.
		/// </summary>
		/// <param name="tabControl">The tab control which shall be made "invisible".</param>
		private static void makeTabControlInvisible(XtraTabControl tabControl)
		{
			tabControl.SelectedTabPageIndex = 0;
			tabControl.ShowTabHeader = DefaultBoolean.False;
			tabControl.BorderStyle = BorderStyles.NoBorder;
			tabControl.BorderStylePage = BorderStyles.NoBorder;
			tabControl.LookAndFeel.Style = LookAndFeelStyle.Flat;
			tabControl.LookAndFeel.UseDefaultLookAndFeel = false;
			tabControl.Padding = new Padding(9);
			tabControl.Margin = new Padding(9);

			foreach (XtraTabPage tabPage in tabControl.TabPages)
			{
				tabPage.Margin = new Padding(0);
			}
		}

		/// <summary>
		/// Creates a new <see cref="MyWizardTabPageCollection" />.
		/// </summary>
		protected override XtraTabPageCollection CreateTabCollection()
		{
			return new MyWizardTabPageCollection(this);
		}

		/// <summary>
		/// Applies correct styles to the tab control.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			makeTabControlInvisible(this);
		}

		/// <summary>
		/// Initializes the component.
		/// </summary>
		private void InitializeComponent()
		{
			this.BeginInit();
			this.SuspendLayout();

			this.SelectedPageChanged += this.MyWizardTabControl_SelectedPageChanged;
			this.SelectedPageChanging += this.MyWizardTabControl_SelectedPageChanging;

			this.EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Resets the buttons to their original positions and visible / enabled state.
		/// </summary>
		public void ResetButtons()
		{
			this.PreviousButton.Location = this._footer.InitialPreviousButtonLocation;
			this.NextButton.Location = this._footer.InitialNextButtonLocation;
			this.FinishButton.Location = this._footer.InitialFinishButtonLocation;
			this.CancelButton.Location = this._footer.InitialCancelButtonLocation;
			
			this.PreviousButton.Enabled = true;
			this.PreviousButton.Visible = true;
			this.PreviousButton.Text = Resources.MyWizardTabControl_ResetButtons_Back;
			this.NextButton.Enabled = true;
			this.NextButton.Visible = true;
			this.NextButton.Text = Resources.MyWizardTabControl_ResetButtons_Next;
			this.FinishButton.Enabled = true;
			this.FinishButton.Visible = this._footer.WantShowFinishButton;
			this.FinishButton.Text = Resources.MyWizardTabControl_ResetButtons_Finish;
			this.CancelButton.Enabled = true;
			this.CancelButton.Visible = true;
			this.CancelButton.Text = Resources.MyWizardTabControl_ResetButtons_Cancel;
		}

		/// <summary>
		/// Called when the selected page changed.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event arguments.</param>
		private void MyWizardTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				if (this._header != null)
				{
					this._header.Text = e.Page.Text;
				}
			}
		}

		/// <summary>
		/// Called when the selected page is changing.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event arguments.</param>
		private void MyWizardTabControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
		{
		}

		/// <summary>
		/// Called when the cancel button has been clicked.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event arguments.</param>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			this.CancelButtonClick?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Called when the finish button has been clicked.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event arguments.</param>
		private void FinishButton_Click(object sender, EventArgs e)
		{
			this.FinishButtonClick?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Called when the next button has been clicked.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event arguments.</param>
		private void NextButton_Click(object sender, EventArgs e)
		{
			this._cancelNext = false;

			var selectionChanged = false;
			var handler = this.NextButtonClick;
			if (handler != null)
			{
				var oldIndex = this.SelectedTabPageIndex;
				handler(this, EventArgs.Empty);

				// Yes, this looks very much like a race condition.
				// But since the handler is invoked in the thread of the main window, this is safe, in fact.
				var newIndex = this.SelectedTabPageIndex;

				selectionChanged = oldIndex != newIndex;
			}

			if (!this._cancelNext)
			{
				if (!selectionChanged)
				{
					if (this.SelectedTabPageIndex < this.TabPages.Count - 1)
					{
						this.SelectedTabPageIndex += 1;
					}
				}
			}
		}

		protected override void OnSelectedPageChanging(object sender, ViewInfoTabPageChangingEventArgs e)
		{
			base.OnSelectedPageChanging(sender, e);

			if (e.Cancel)
			{
				this._cancelNext = true;
			}
		}

		/// <summary>
		/// Called when the previous button has been clicked.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event arguments.</param>
		private void PreviousButton_Click(object sender, EventArgs e)
		{
			var selectionChanged = false;
			var handler = this.PreviousButtonClick;
			if (handler != null)
			{
				var oldIndex = this.SelectedTabPageIndex;
				handler(this, EventArgs.Empty);

				// Yes, this looks very much like a race condition.
				// But since the handler is invoked in the thread of the main window, this is safe, in fact.
				var newIndex = this.SelectedTabPageIndex;

				selectionChanged = oldIndex != newIndex;
			}

			if (!selectionChanged)
			{
				if (this.SelectedTabPageIndex > 0)
				{
					this.SelectedTabPageIndex -= 1;
				}
			}
		}
		#region native (hide in editor)

		/// <summary>
		/// Occurs when the cancel button is clicked.
		/// </summary>
		public event EventHandler CancelButtonClick;

		/// <summary>
		/// Occurs when the finish button is clicked.
		/// </summary>
		public event EventHandler FinishButtonClick;

		/// <summary>
		/// Occurs when the next button is clicked.
		/// </summary>
		public event EventHandler NextButtonClick;

		/// <summary>
		/// Occurs when the previous button is clicked.
		/// </summary>
		public event EventHandler PreviousButtonClick;

		/// <summary>
		/// Show tabs.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override DefaultBoolean ShowTabHeader
		{
			get => base.ShowTabHeader;
			set
			{
				base.ShowTabHeader = value;
			}
		}

		/// <summary>
		/// The border style.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override BorderStyles BorderStyle
		{
			get => base.BorderStyle;
			set
			{
				base.BorderStyle = value;
			}
		}

		/// <summary>
		/// The border style of pages.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override BorderStyles BorderStylePage
		{
			get => base.BorderStylePage;
			set
			{
				base.BorderStylePage = value;
			}
		}

		/// <summary>
		/// The look and feel.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override UserLookAndFeel LookAndFeel => base.LookAndFeel;

		/// <summary>
		/// The padding.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Padding Padding
		{
			get => base.Padding;
			set
			{
				base.Padding = value;
			}
		}

		/// <summary>
		/// The margin.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Padding Margin
		{
			get => base.Margin;
			set
			{
				base.Margin = value;
			}
		}

		#endregion
	}
}
