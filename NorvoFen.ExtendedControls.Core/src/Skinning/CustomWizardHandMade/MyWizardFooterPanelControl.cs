using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade
{
	/// <summary>
	///		A <see cref="T:MyUserControl" /> containing the bottom part of a <see cref="T:MyWizardTabControl" />.
	/// </summary>
	public class MyWizardFooterPanelControl : MyUserControl
	{
		/// <summary>
		/// Delta between "next" and "previous" button.
		/// </summary>
		private readonly int _buttonDelta;

		/// <summary>
		/// Flag indicating whether the wizard should show the "finish" button.
		/// </summary>
		private bool _wantShowFinishButton;

		/// <summary>
		/// Width of the control at the time the button locations were recorded.
		/// </summary>
		private int _recordedWidth;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		private FormBottomPanel bottomPanel;
		private MySimpleButton buttonNext;
		private MySimpleButton buttonPrevious;
		private MySimpleButton buttonCancel;
		private MySimpleButton buttonFinish;

		/// <summary>
		/// Constructor of the <see cref="MyWizardFooterPanelControl"/> class.
		/// </summary>
		public MyWizardFooterPanelControl()
		{
			this.InitializeComponent();

			if (!DesignModeHelper.IsDesignMode)
			{
				this._buttonDelta = this.buttonNext.Left - this.buttonPrevious.Left - this.buttonPrevious.Width;

				this.WantShowFinishButton = this.WantShowFinishButton;
				this.recordButtonLocations();
			}
		}

		/// <summary>
		/// Certain properties of this class have a different meaning, now. You must not change them.
		/// </summary>
		public override Size MinimumSize
		{
			get => new Size(0, this.bottomPanel?.Height ?? 1);
			set
			{
				base.MinimumSize = value;
			}
		}

		/// <summary>
		/// Certain properties of this class have a different meaning, now. You must not change them.
		/// </summary>
		public override Size MaximumSize
		{
			get => new Size(16384, this.bottomPanel?.Height ?? 10);
			set
			{
				base.MaximumSize = value;
			}
		}

		/// <summary>
		/// Determines whether the footer wants to include a "finish" button.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool WantShowFinishButton
		{
			get => this._wantShowFinishButton;

			set
			{
				this._wantShowFinishButton = value;
				this.repositionButtons();
				this.recordButtonLocations();
			}
		}

		/// <summary>
		/// The previous button.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MySimpleButton PreviousButton => this.buttonPrevious;

		/// <summary>
		/// The next button.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MySimpleButton NextButton => this.buttonNext;

		/// <summary>
		/// The finish button.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MySimpleButton FinishButton => this.buttonFinish;

		/// <summary>
		/// The cancel button.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MySimpleButton CancelButton => this.buttonCancel;

		/// <summary>
		/// The inner panel.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Control InnerPanel => this.bottomPanel;

		/// <summary>
		/// Gets the location at which the previous button was placed when the control was initialized.
		/// </summary>
		public Point InitialPreviousButtonLocation
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the location at which the next button was placed when the control was initialized.
		/// </summary>
		public Point InitialNextButtonLocation
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the location at which the finish button was placed when the control was initialized.
		/// </summary>
		public Point InitialFinishButtonLocation
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the location at which the cancel button was placed when the control was initialized.
		/// </summary>
		public Point InitialCancelButtonLocation
		{
			get;
			private set;
		}

		/// <summary>
		/// Records the locations of the buttons.
		/// </summary>
		private void recordButtonLocations()
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				this.InitialPreviousButtonLocation = this.PreviousButton.Location;
				this.InitialNextButtonLocation = this.NextButton.Location;
				this.InitialFinishButtonLocation = this.FinishButton.Location;
				this.InitialCancelButtonLocation = this.CancelButton.Location;
				this._recordedWidth = this.Width;
			}
		}

		/// <summary>
		/// Shifts a recorded location horizontally if the button is anchored to the right only.
		/// </summary>
		private static Point shiftLocation(Control button, Point location, int delta)
		{
			return (button.Anchor & AnchorStyles.Right) != 0 && (button.Anchor & AnchorStyles.Left) == 0
				? new Point(location.X + delta, location.Y)
				: location;
		}

		/// <summary>
		/// Called when the size changes.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			if (!DesignModeHelper.IsDesignMode)
			{
				var delta = this.Width - this._recordedWidth;
				this._recordedWidth = this.Width;
				this.InitialPreviousButtonLocation = shiftLocation(this.PreviousButton, this.InitialPreviousButtonLocation, delta);
				this.InitialNextButtonLocation = shiftLocation(this.NextButton, this.InitialNextButtonLocation, delta);
				this.InitialFinishButtonLocation = shiftLocation(this.FinishButton, this.InitialFinishButtonLocation, delta);
				this.InitialCancelButtonLocation = shiftLocation(this.CancelButton, this.InitialCancelButtonLocation, delta);
			}
		}

		/// <summary>
		/// Repositions the previous and next button.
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

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(MyWizardFooterPanelControl));
			this.bottomPanel = new FormBottomPanel();
			this.buttonPrevious = new MySimpleButton();
			this.buttonCancel = new MySimpleButton();
			this.buttonFinish = new MySimpleButton();
			this.buttonNext = new MySimpleButton();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.buttonPrevious);
			this.bottomPanel.Controls.Add(this.buttonCancel);
			this.bottomPanel.Controls.Add(this.buttonFinish);
			this.bottomPanel.Controls.Add(this.buttonNext);
			resources.ApplyResources(this.bottomPanel, "bottomPanel");
			this.bottomPanel.Name = "bottomPanel";
			// 
			// buttonPrevious
			// 
			resources.ApplyResources(this.buttonPrevious, "buttonPrevious");
			this.buttonPrevious.Appearance.Font = (Font)resources.GetObject("buttonPrevious.Appearance.Font");
			this.buttonPrevious.Appearance.Options.UseFont = true;
			this.buttonPrevious.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			this.buttonPrevious.ImageOptions.Location = ImageLocation.MiddleLeft;
			this.buttonPrevious.ImageOptions.SvgImage = (SvgImage)resources.GetObject("buttonPrevious.ImageOptions.SvgImage");
			this.buttonPrevious.InternalCaptionOffset = new Point(0, 0);
			this.buttonPrevious.InternalImageOffset = new Point(8, 0);
			this.buttonPrevious.Name = "buttonPrevious";
			this.buttonPrevious.WantDrawFocusRectangle = true;
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Appearance.Font = (Font)resources.GetObject("buttonCancel.Appearance.Font");
			this.buttonCancel.Appearance.Options.UseFont = true;
			this.buttonCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			this.buttonCancel.InternalCaptionOffset = new Point(0, 0);
			this.buttonCancel.InternalImageOffset = new Point(0, 0);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonFinish
			// 
			resources.ApplyResources(this.buttonFinish, "buttonFinish");
			this.buttonFinish.Appearance.Font = (Font)resources.GetObject("buttonFinish.Appearance.Font");
			this.buttonFinish.Appearance.Options.UseFont = true;
			this.buttonFinish.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			this.buttonFinish.InternalCaptionOffset = new Point(0, 0);
			this.buttonFinish.InternalImageOffset = new Point(0, 0);
			this.buttonFinish.Name = "buttonFinish";
			this.buttonFinish.WantDrawFocusRectangle = true;
			// 
			// buttonNext
			// 
			resources.ApplyResources(this.buttonNext, "buttonNext");
			this.buttonNext.Appearance.Font = (Font)resources.GetObject("buttonNext.Appearance.Font");
			this.buttonNext.Appearance.Options.UseFont = true;
			this.buttonNext.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			this.buttonNext.ImageOptions.Location = ImageLocation.MiddleRight;
			this.buttonNext.ImageOptions.SvgImage = (SvgImage)resources.GetObject("buttonNext.ImageOptions.SvgImage");
			this.buttonNext.InternalCaptionOffset = new Point(0, 0);
			this.buttonNext.InternalImageOffset = new Point(-8, 0);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.WantDrawFocusRectangle = true;
			// 
			// MyWizardFooterPanelControl
			// 
			this.Appearance.BackColor = (Color)resources.GetObject("MyWizardFooterPanelControl.Appearance.BackColor");
			this.Appearance.Font = (Font)resources.GetObject("MyWizardFooterPanelControl.Appearance.Font");
			this.Appearance.ForeColor = (Color)resources.GetObject("MyWizardFooterPanelControl.Appearance.ForeColor");
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.bottomPanel);
			this.Name = "MyWizardFooterPanelControl";
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
