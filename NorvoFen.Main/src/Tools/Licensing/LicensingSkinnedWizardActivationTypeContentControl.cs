/*
 * Lets the user choose, in one licensing wizard step, between online activation and activation by
 * e-mail, and configure a proxy server for web access. The two options behave as a radio pair: the
 * owner reads the choice back through IsOnline and IsPhone, can preset it with SetWantEMail, and
 * can hide the e-mail route with SetEnableDisable. Every change to either option calls
 * PerformUpdateUI, and the DoUpdateUI override skips the update in design mode, while the
 * application is exiting, or when UuiController declines it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.WebAccess;

namespace NorvoFen.Main.Tools.Licensing
{
	public class LicensingSkinnedWizardActivationTypeContentControl : DevExpressXtraUserControlBase
	{
		#region Members

		private MySimpleButton buttonConfigureProxyServer;
		private MyCheckEdit checkEditActivateEmailTelephone;
		private MyCheckEdit checkEditActivateOnline;

		private IContainer components = null;

		#endregion

		#region Constructor

		public LicensingSkinnedWizardActivationTypeContentControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
			{
				return;
			}
			else
			{
				base.DoUpdateUI(information);
			}
		}

		public void Init()
		{
		}

		/// <summary>
		/// When e-mail is not allowed, online is forced on before both options are hidden, so
		/// IsOnline still reports true although the choice is no longer shown.
		/// </summary>
		public void SetEnableDisable(bool canEMail)
		{
			if (canEMail)
			{
				checkEditActivateEmailTelephone.Enabled = true;

				checkEditActivateOnline.Visible = true;
				checkEditActivateEmailTelephone.Visible = true;
			}
			else
			{
				checkEditActivateOnline.Checked = true;
				checkEditActivateEmailTelephone.Enabled = false;

				checkEditActivateOnline.Visible = false;
				checkEditActivateEmailTelephone.Visible = false;
			}
		}

		/// <summary>
		/// Null leaves the current choice untouched, while true selects e-mail and false selects
		/// online, and the shared radio group clears the other option.
		/// </summary>
		public void SetWantEMail(bool? wantEMailRadioButton)
		{
			if (wantEMailRadioButton.HasValue)
			{
				if (wantEMailRadioButton.Value)
				{
					checkEditActivateEmailTelephone.Checked = true;
				}
				else
				{
					checkEditActivateOnline.Checked = true;
				}
			}
		}

		public bool IsOnline() => checkEditActivateOnline.Checked;

		public bool IsPhone() => checkEditActivateEmailTelephone.Checked;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Both check edits use RadioGroupIndex 1, so checking one unchecks the other, and online
		/// starts out checked.
		/// </summary>
		private void InitializeComponent()
		{
			buttonConfigureProxyServer = new MySimpleButton();
			checkEditActivateEmailTelephone = new MyCheckEdit();
			checkEditActivateOnline = new MyCheckEdit();
			checkEditActivateEmailTelephone.Properties.BeginInit();
			checkEditActivateOnline.Properties.BeginInit();
			SuspendLayout();

			buttonConfigureProxyServer.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			buttonConfigureProxyServer.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
			buttonConfigureProxyServer.Appearance.Options.UseFont = true;
			buttonConfigureProxyServer.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
			buttonConfigureProxyServer.ImeMode = ImeMode.NoControl;
			buttonConfigureProxyServer.InternalCaptionOffset = new Point(0, 0);
			buttonConfigureProxyServer.InternalImageOffset = new Point(0, 0);
			buttonConfigureProxyServer.Location = new Point(0, 104);
			buttonConfigureProxyServer.Name = "buttonConfigureProxyServer";
			buttonConfigureProxyServer.Size = new Size(107, 26);
			buttonConfigureProxyServer.TabIndex = 13;
			buttonConfigureProxyServer.Text = "&PROXY-SERVER";
			buttonConfigureProxyServer.WantDrawFocusRectangle = true;
			buttonConfigureProxyServer.Click += buttonConfigureProxyServer_Click;

			checkEditActivateEmailTelephone.Location = new Point(0, 26);
			checkEditActivateEmailTelephone.Name = "checkEditActivateEmailTelephone";
			checkEditActivateEmailTelephone.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			checkEditActivateEmailTelephone.Properties.Appearance.Options.UseFont = true;
			checkEditActivateEmailTelephone.Properties.AutoWidth = true;
			checkEditActivateEmailTelephone.Properties.Caption = "Per E-Mail aktivieren (ohne Internetverbindung)";
			checkEditActivateEmailTelephone.Properties.CheckStyle = (CheckStyles)(-1);
			checkEditActivateEmailTelephone.Properties.RadioGroupIndex = 1;
			checkEditActivateEmailTelephone.Size = new Size(315, 19);
			checkEditActivateEmailTelephone.TabIndex = 12;
			checkEditActivateEmailTelephone.TabStop = false;
			checkEditActivateEmailTelephone.CheckedChanged += checkEditActivateEmailTelephone_CheckedChanged;

			checkEditActivateOnline.EditValue = true;
			checkEditActivateOnline.Location = new Point(0, 0);
			checkEditActivateOnline.Name = "checkEditActivateOnline";
			checkEditActivateOnline.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			checkEditActivateOnline.Properties.Appearance.Options.UseFont = true;
			checkEditActivateOnline.Properties.AutoWidth = true;
			checkEditActivateOnline.Properties.Caption = "Automatisch online aktivieren";
			checkEditActivateOnline.Properties.CheckStyle = (CheckStyles)(-1);
			checkEditActivateOnline.Properties.RadioGroupIndex = 1;
			checkEditActivateOnline.Size = new Size(204, 19);
			checkEditActivateOnline.TabIndex = 11;
			checkEditActivateOnline.CheckedChanged += checkEditActivateOnline_CheckedChanged;

			Appearance.BackColor = Color.Transparent;
			Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			Appearance.ForeColor = Color.FromArgb(79, 79, 79);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(buttonConfigureProxyServer);
			Controls.Add(checkEditActivateEmailTelephone);
			Controls.Add(checkEditActivateOnline);
			Name = "LicensingSkinnedWizardActivationTypeContentControl";
			Size = new Size(370, 130);
			checkEditActivateEmailTelephone.Properties.EndInit();
			checkEditActivateOnline.Properties.EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		#region Events

		private void buttonConfigureProxyServer_Click(object sender, EventArgs e)
		{
			// The edited proxy settings are written back to the current WebServiceManager only
			// when the dialog closes with OK, and cancelling keeps the previous settings.
			using (var form = new ConfigureWebServiceProxyServerForm
																			{
																				IsStandalone = true
																			})
			{
				form.SetProxySettings(WebServiceManager.Current
													   .WebProxy);

				form.CanCenterToParent = true;

				if (form.ShowDialog(this) == DialogResult.OK)
				{
					WebServiceManager.Current
									 .SetProxySettings(form.WebProxy);
				}
			}
		}

		private void checkEditActivateOnline_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		private void checkEditActivateEmailTelephone_CheckedChanged(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		#endregion
	}
}
