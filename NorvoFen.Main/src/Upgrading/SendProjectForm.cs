/*
 * A dialog that collects the user's e-mail address, required remarks and an optional other
 * receiver, then sends them with the exception and upgrade result from Initialize through
 * ProjectSendingController.Send. The receiver editor is a SendProjectChangeReceiverControl placed
 * in the drop-down container during Load; receiverEMail reads it back, and updateReceiverLabel
 * shows it on the drop-down button. Each edit, key press and popup open or close calls
 * PerformUpdateUI, and DoUpdateUI decides whether Send is enabled. The user's own address is
 * restored on Load and saved on FormClosing, so it carries over between sessions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EltaTor.Tools;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.InDialog;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using DevExpress.XtraBars;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer;

namespace NorvoFen.Main.Upgrading
{
	public class SendProjectForm : DevExpressXtraFormBase
	{
		private Exception _exception;
		private WebProjectUpgradePerformResult _upgradePerformResult;

		/// <summary>
		/// Setting this re-lays out the remarks box and the receiver button at once, not only on
		/// the next UI update.
		/// </summary>
		public bool AllowReceiverChange
		{
			get
			{
				return _allowReceiverChange;
			}
			set
			{
				_allowReceiverChange = value;
				showHideControls();
			}
		}

		public bool IsFromManualAction { get; set; }

		private bool _allowReceiverChange;
		/// <summary>
		/// Vertical gap between the bottom of the remarks box and the bottom of the receiver
		/// button, measured once in the constructor from the designer layout.
		/// </summary>
		private readonly int _initialDelta;
		private readonly string _initialCaption;

		/// <summary>
		/// With the designer layout the button bottom is 175 + 28 = 203 and the memo spans 53 to
		/// 168, so the delta is 35. When shown, the memo height is 203 - 35 - 53 = 115. When
		/// hidden, it is 203 - 53 = 150, so the memo grows over the button's space.
		/// </summary>
		private void showHideControls()
		{
			if (_allowReceiverChange)
			{
				additionalRemarksTextBox.Height = buttonChangeReceiver.Bottom - _initialDelta - additionalRemarksTextBox.Top;
				buttonChangeReceiver.Visible = true;
			}
			else
			{
				additionalRemarksTextBox.Height = buttonChangeReceiver.Bottom - additionalRemarksTextBox.Top;
				buttonChangeReceiver.Visible = false;
			}
		}

		/// <summary>
		/// The caption and gap are read before the first layout change, while the designer sizes
		/// still apply. Setting AllowReceiverChange to false afterwards then hides the button
		/// through showHideControls. The designer skips all of this.
		/// </summary>
		public SendProjectForm()
		{
			InitializeComponent();

			if (!DesignMode)
			{
				_allowReceiverChange = true;
				_initialCaption = buttonChangeReceiver.Text;
				_initialDelta = buttonChangeReceiver.Bottom - additionalRemarksTextBox.Bottom;
				AllowReceiverChange = false;
			}
		}

		public bool Success { get; private set; }

		/// <summary>
		/// Send is enabled only when all of these hold: the trimmed own address is valid, the
		/// receiver is empty or valid, and the remarks contain more than whitespace. An empty
		/// receiver passes, so the default receiver is enough.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (UuiController.ShouldProcess(information))
			{
				base.DoUpdateUI(information);

				buttonOK.Enabled =
					StringHelper.IsValidEMailAddress(emailAddressTextBox.Text.Trim()) &&
					(string.IsNullOrEmpty(receiverEMail) || StringHelper.IsValidEMailAddress(receiverEMail)) &&
					(!string.IsNullOrWhiteSpace(additionalRemarksTextBox.Text));
			}
		}

		/// <summary>
		/// Null until InitiallyFillLists has added the receiver control; afterwards the first child
		/// of the container is read.
		/// </summary>
		private string receiverEMail
		{
			get
			{
				if (previewImagesDropDownContainer.Controls.Count > 0)
					return ((SendProjectChangeReceiverControl)previewImagesDropDownContainer.Controls[0]).EMailAddress;
				return null;
			}
		}

		/// <summary>
		/// The container takes the control's size before the control is added and docked to fill
		/// it, so the popup opens at that size.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			var ctl = new SendProjectChangeReceiverControl { Dock = DockStyle.Fill };
			previewImagesDropDownContainer.Size = ctl.Size;
			previewImagesDropDownContainer.Controls.Add(ctl);
		}

		/// <summary>
		/// The saved address uses the same key that FormClosing writes. The final update sets
		/// Send's initial enabled state from the restored text.
		/// </summary>
		private void SendProjectForm_Load(object sender, EventArgs e)
		{
			CenterToParent();

			InitiallyFillLists();

			emailAddressTextBox.Text = PersistanceHelper.RestoreValue("ReportIssueForm.emailAddressTextBox.Text") as string;


			PerformUpdateUI(null);
		}

		/// <summary>
		/// Runs on every close, including Cancel, so whatever address was typed is kept.
		/// </summary>
		private void SendProjectForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			PersistanceHelper.SaveValue("ReportIssueForm.emailAddressTextBox.Text", emailAddressTextBox.Text.Trim());
		}

		/// <summary>
		/// Stores the context that buttonOK_Click forwards to the sender; call it before the user
		/// can press Send.
		/// </summary>
		public void Initialize(Exception exception, WebProjectUpgradePerformResult upgradePerformResult)
		{
			_exception = exception;
			_upgradePerformResult = upgradePerformResult;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				using (new WaitCursor(this))
				{
					// The texts are read into locals on the UI thread so the worker lambda does
					// not touch the controls.
					string emailAddress = emailAddressTextBox.Text.Trim();
					string additionalRemarks = additionalRemarksTextBox.Text.Trim();

					var progressParameters = new BackgroundWorkerLongProgressGuiParameters
					{
						Worker = (ss, ee) => ProjectSendingController.Send(emailAddress, receiverEMail,
							additionalRemarks, IsFromManualAction, _exception, _upgradePerformResult),
						Text = Main.Properties.Resources.ReportItemsForm_buttonOK_Click_Sending,
						CancellationMode = ProgressCancellationMode.CancelWithoutProgress,
						OwnerForm = this
					};
					using (new BackgroundWorkerLongProgressGui(progressParameters))
					{
					}

					MainHost.Instance.MessageBoxShow(this, Properties.Resources.SendProjectForm_Success, RuntimeBaseConfiguration.ApplicationTitle,
						MessageBoxButtons.OK, MessageBoxIcon.Information);

					Success = true;
					Close();
				}
			}
			catch (Exception ex)
			{
				// Any exception caught here is shown in an error box and the form stays open, so
				// Success remains false.
				ExplicitelyHandleCatchedException(ex);
			}
		}

		private void ExplicitelyHandleCatchedException(Exception exception)
		{
			MainHost.Instance.MessageBoxShow(this, exception.Message, RuntimeBaseConfiguration.ApplicationTitle,
				MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void emailAddressTextBox_EditValueChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		/// <summary>
		/// The button state is refreshed before the key is handled. Ctrl+Return sends only if Send
		/// is already enabled.
		/// </summary>
		private void additionalRemarksTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			PerformUpdateUI(null);

			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
			{
				if (e.Control && buttonOK.Enabled)
				{
					buttonOK.PerformClick();
				}
			}
		}

		/// <summary>
		/// Three outcomes: an empty receiver restores the designer caption, a valid address is
		/// shown in the caption, and anything else shows an invalid-receiver text. Send's state is
		/// then re-evaluated.
		/// </summary>
		private void updateReceiverLabel()
		{
			string eMail = receiverEMail;
			if (string.IsNullOrEmpty(eMail))
			{
				buttonChangeReceiver.Text = _initialCaption;
			}
			else
			{
				if (StringHelper.IsValidEMailAddress(eMail))
				{
					buttonChangeReceiver.Text = string.Format("Empfänger: {0}", eMail);
				}
				else
				{
					buttonChangeReceiver.Text = "Ungültiger Empfänger";
				}
			}
			PerformUpdateUI(null);
		}

		private void previewImagesDropDownContainer_CloseUp(object sender, EventArgs e)
		{
			updateReceiverLabel();
		}

		private void previewImagesDropDownContainer_Popup(object sender, EventArgs e)
		{
			updateReceiverLabel();
		}

		private void additionalRemarksTextBox_EditValueChanged(object sender, EventArgs e)
		{
			PerformUpdateUI(null);
		}

		private IContainer components;
		private MySimpleButton buttonOK;
		private MySimpleButton buttonCancel;
		private MyPanelControl panelControl1;
		private FormBottomPanel formBottomPanel1;
		private MyMemoEdit additionalRemarksTextBox;
		private MyTextEdit emailAddressTextBox;
		private MyBarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem buttonDelete2;
		private BarSubItem buttonView;
		private BarButtonItem buttonProperties;
		private BarCheckItem buttonShowDetails;
		private MyPopupControlContainer previewImagesDropDownContainer;
		private MyInDialogDropDownButton buttonChangeReceiver;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(SendProjectForm));
			buttonOK = new MySimpleButton();
			buttonCancel = new MySimpleButton();
			panelControl1 = new MyPanelControl();
			previewImagesDropDownContainer = new MyPopupControlContainer();
			barManager = new MyBarManager(components);
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			buttonDelete2 = new BarButtonItem();
			buttonView = new BarSubItem();
			buttonProperties = new BarButtonItem();
			buttonShowDetails = new BarCheckItem();
			buttonChangeReceiver = new MyInDialogDropDownButton();
			additionalRemarksTextBox = new MyMemoEdit();
			emailAddressTextBox = new MyTextEdit();
			formBottomPanel1 = new FormBottomPanel();
			((ISupportInitialize)panelControl1).BeginInit();
			panelControl1.SuspendLayout();
			((ISupportInitialize)previewImagesDropDownContainer).BeginInit();
			((ISupportInitialize)barManager).BeginInit();
			((ISupportInitialize)additionalRemarksTextBox.Properties).BeginInit();
			((ISupportInitialize)emailAddressTextBox).BeginInit();
			((ISupportInitialize)emailAddressTextBox.Properties).BeginInit();
			formBottomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// buttonOK
			// 
			buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonOK.Appearance.Options.UseFont = true;
			buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonOK.Location = new System.Drawing.Point(119, 8);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new System.Drawing.Size(93, 28);
			buttonOK.TabIndex = 0;
			buttonOK.Text = "Senden";
			buttonOK.WantDrawFocusRectangle = true;
			buttonOK.Click += buttonOK_Click;
			// 
			// buttonCancel
			// 
			buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonCancel.Appearance.Options.UseFont = true;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonCancel.Location = new System.Drawing.Point(217, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(93, 28);
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Abbrechen";
			buttonCancel.WantDrawFocusRectangle = true;
			// 
			// panelControl1
			// 
			panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			panelControl1.Appearance.Options.UseBackColor = true;
			panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl1.Controls.Add(previewImagesDropDownContainer);
			panelControl1.Controls.Add(buttonChangeReceiver);
			panelControl1.Controls.Add(additionalRemarksTextBox);
			panelControl1.Controls.Add(emailAddressTextBox);
			panelControl1.Dock = DockStyle.Fill;
			panelControl1.Location = new System.Drawing.Point(0, 0);
			panelControl1.Name = "panelControl1";
			panelControl1.Padding = new Padding(16);
			panelControl1.Size = new System.Drawing.Size(324, 219);
			panelControl1.TabIndex = 0;
			// 
			// previewImagesDropDownContainer
			// 
			previewImagesDropDownContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			previewImagesDropDownContainer.Location = new System.Drawing.Point(279, 178);
			previewImagesDropDownContainer.Manager = barManager;
			previewImagesDropDownContainer.Name = "previewImagesDropDownContainer";
			previewImagesDropDownContainer.Size = new System.Drawing.Size(26, 25);
			previewImagesDropDownContainer.TabIndex = 3;
			previewImagesDropDownContainer.Visible = false;
			previewImagesDropDownContainer.CloseUp += previewImagesDropDownContainer_CloseUp;
			previewImagesDropDownContainer.Popup += previewImagesDropDownContainer_Popup;
			// 
			// barManager
			// 
			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form = this;
			barManager.Items.AddRange(new BarItem[] { buttonDelete2, buttonView, buttonProperties, buttonShowDetails });
			barManager.MaxItemId = 13;
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = DockStyle.Top;
			barDockControlTop.Location = new System.Drawing.Point(0, 0);
			barDockControlTop.Size = new System.Drawing.Size(324, 0);
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = DockStyle.Bottom;
			barDockControlBottom.Location = new System.Drawing.Point(0, 263);
			barDockControlBottom.Size = new System.Drawing.Size(324, 0);
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = DockStyle.Left;
			barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			barDockControlLeft.Size = new System.Drawing.Size(0, 263);
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = DockStyle.Right;
			barDockControlRight.Location = new System.Drawing.Point(324, 0);
			barDockControlRight.Size = new System.Drawing.Size(0, 263);
			// 
			// buttonDelete2
			// 
			buttonDelete2.Caption = "Löschen";
			buttonDelete2.Id = 1;
			buttonDelete2.Name = "buttonDelete2";
			// 
			// buttonView
			// 
			buttonView.Caption = "Ansicht";
			buttonView.Id = 4;
			buttonView.Name = "buttonView";
			// 
			// buttonProperties
			// 
			buttonProperties.Caption = "Eigenschaften";
			buttonProperties.Id = 11;
			buttonProperties.Name = "buttonProperties";
			// 
			// buttonShowDetails
			// 
			buttonShowDetails.Caption = "Details";
			buttonShowDetails.Id = 12;
			buttonShowDetails.Name = "buttonShowDetails";
			// 
			// buttonChangeReceiver
			// 
			buttonChangeReceiver.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			buttonChangeReceiver.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			buttonChangeReceiver.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonChangeReceiver.Appearance.Options.UseFont = true;
			buttonChangeReceiver.Appearance.Options.UseTextOptions = true;
			buttonChangeReceiver.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			buttonChangeReceiver.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			buttonChangeReceiver.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			buttonChangeReceiver.DropDownControl = previewImagesDropDownContainer;
			buttonChangeReceiver.Image = (System.Drawing.Image)resources.GetObject("buttonChangeReceiver.Image");
			buttonChangeReceiver.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopRight;
			buttonChangeReceiver.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			buttonChangeReceiver.InternalImageOffset = new System.Drawing.Point(0, 0);
			buttonChangeReceiver.Location = new System.Drawing.Point(16, 175);
			buttonChangeReceiver.Name = "buttonChangeReceiver";
			buttonChangeReceiver.Size = new System.Drawing.Size(292, 28);
			buttonChangeReceiver.TabIndex = 2;
			buttonChangeReceiver.Text = "Empfänger: NorvoFen-Support";
			buttonChangeReceiver.WantCenterDropDownArrow = true;
			buttonChangeReceiver.WantDrawFocusRectangle = false;
			// 
			// additionalRemarksTextBox
			// 
			additionalRemarksTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			additionalRemarksTextBox.CueText = "Bemerkungen";
			additionalRemarksTextBox.Location = new System.Drawing.Point(16, 53);
			additionalRemarksTextBox.Name = "additionalRemarksTextBox";
			additionalRemarksTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			additionalRemarksTextBox.Properties.Appearance.Options.UseFont = true;
			additionalRemarksTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			additionalRemarksTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			additionalRemarksTextBox.Properties.NullValuePrompt = null;
			additionalRemarksTextBox.Size = new System.Drawing.Size(292, 115);
			additionalRemarksTextBox.TabIndex = 1;
			additionalRemarksTextBox.UseOptimizedRendering = true;
			additionalRemarksTextBox.EditValueChanged += additionalRemarksTextBox_EditValueChanged;
			additionalRemarksTextBox.KeyDown += additionalRemarksTextBox_KeyDown;
			// 
			// emailAddressTextBox
			// 
			emailAddressTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			emailAddressTextBox.CueText = "Ihre E-Mail";
			emailAddressTextBox.Location = new System.Drawing.Point(16, 16);
			emailAddressTextBox.Name = "emailAddressTextBox";
			emailAddressTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			emailAddressTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			emailAddressTextBox.Properties.Appearance.Options.UseFont = true;
			emailAddressTextBox.Properties.Appearance.Options.UseForeColor = true;
			emailAddressTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			emailAddressTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
			emailAddressTextBox.Properties.AutoHeight = false;
			emailAddressTextBox.Properties.NullValuePrompt = null;
			emailAddressTextBox.Size = new System.Drawing.Size(292, 30);
			emailAddressTextBox.TabIndex = 0;
			emailAddressTextBox.EditValueChanged += emailAddressTextBox_EditValueChanged;
			// 
			// formBottomPanel1
			// 
			formBottomPanel1.Controls.Add(buttonCancel);
			formBottomPanel1.Controls.Add(buttonOK);
			formBottomPanel1.Dock = DockStyle.Bottom;
			formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			formBottomPanel1.Location = new System.Drawing.Point(0, 219);
			formBottomPanel1.Name = "formBottomPanel1";
			formBottomPanel1.Size = new System.Drawing.Size(324, 44);
			formBottomPanel1.TabIndex = 1;
			// 
			// SendProjectForm
			// 
			AcceptButton = buttonOK;
			Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			CancelButton = buttonCancel;
			ClientSize = new System.Drawing.Size(324, 263);
			Controls.Add(panelControl1);
			Controls.Add(formBottomPanel1);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SendProjectForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Projekt senden";
			FormClosing += SendProjectForm_FormClosing;
			Load += SendProjectForm_Load;
			((ISupportInitialize)panelControl1).EndInit();
			panelControl1.ResumeLayout(false);
			((ISupportInitialize)previewImagesDropDownContainer).EndInit();
			((ISupportInitialize)barManager).EndInit();
			((ISupportInitialize)additionalRemarksTextBox.Properties).EndInit();
			((ISupportInitialize)emailAddressTextBox.Properties).EndInit();
			((ISupportInitialize)emailAddressTextBox).EndInit();
			formBottomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
