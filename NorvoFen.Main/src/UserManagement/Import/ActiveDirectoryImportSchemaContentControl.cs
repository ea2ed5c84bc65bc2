/*
 * Edits the directory connection settings of the owner form's selected object and lets the admin
 * start loading the user and group lists. Initialize must be called with the owner before the
 * fill, copy or load actions run, because they all go through _owner. Every text change requests a
 * UI update. That update enables the fill button only when the server and base DN are both
 * non-blank. GetAd builds a directory connection from the current field values (trimmed, but for
 * the password).
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.DirectoryServices;
using EltaTor.WinForms.Common;
namespace NorvoFen.Main.UserManagement.Import;

/// <summary>
/// Connection settings move along three paths: from the stored item into the five text boxes, from
/// the boxes back into the item, and from the boxes into a new ActiveDirectoryConfiguration. Each
/// override runs its base step before its own work. Validation and connection building read only
/// the text boxes, so unsaved typing counts for both. A text change reaches IsValid through
/// PerformUpdateUI and then DoUpdateUI.
/// </summary>
public class ActiveDirectoryImportSchemaContentControl : DevExpressXtraUserControlBase
{
	/// <summary>
	/// Set only by Initialize and null until then.
	/// </summary>
	private ActiveDirectoryImportConfigurationEditForm _owner;

	/// <summary>
	/// Edited values live only in these boxes until FillControlsToItem copies them to the selected
	/// object.
	/// </summary>
	private MyTextEdit ldapServerTextBox;

	private MyLabelControl label6;

	/// <summary>
	/// Its Enabled state is set only in DoUpdateUI, from IsValid.
	/// </summary>
	private MySimpleButton buttonFillTree;

	private MyLabelControl label3;

	private MyLabelControl label2;

	private MyLabelControl label4;

	private MyLabelControl label1;

	private MyTextEdit loginDomainNameTextBox;

	private MyTextEdit ldapPasswordTextBox;

	private MyTextEdit ldapBaseDNTextBox;

	private MyTextEdit ldapUserNameTextBox;

	private MySimpleButton buttonInsertExampleValues;

	private IContainer components = null;

	public ActiveDirectoryImportSchemaContentControl()
	{
		// Builds the child controls and wires their events; _owner is still null afterwards.
		InitializeComponent();
	}

	public void Initialize(ActiveDirectoryImportConfigurationEditForm owner)
	{
		_owner = owner;
	}

	/// <summary>
	/// The text handlers pass null as the information argument.
	/// </summary>
	public override void DoUpdateUI(UpdateUIInformation information)
	{
		// Skips work in the designer and while the host is exiting, so the button state is left as
		// it is in those cases.
		if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
		{
			base.DoUpdateUI(information);
			// Example: server "dc01" with an empty base DN leaves the button disabled until the
			// base DN gets a non-blank character.
			buttonFillTree.Enabled = IsValid();
		}
	}

	public override void FillItemToControls()
	{
		// A round trip through FillControlsToItem and back turns a stored " srv " into "srv",
		// while the password keeps any spaces.
		base.FillItemToControls();
		// Values are shown as stored; trimming happens only in FillControlsToItem.
		ldapServerTextBox.Text = _owner.SelectedObject.LdapServer;
		ldapBaseDNTextBox.Text = _owner.SelectedObject.LdapBaseDn;
		ldapUserNameTextBox.Text = _owner.SelectedObject.LdapUserName;
		ldapPasswordTextBox.Text = _owner.SelectedObject.LdapPassword;
		loginDomainNameTextBox.Text = _owner.SelectedObject.LoginDomainName;
	}

	public override void FillControlsToItem()
	{
		base.FillControlsToItem();
		// Every field but the password is trimmed before storing; a password keeps its spaces.
		_owner.SelectedObject.LdapServer = ldapServerTextBox.Text.Trim();
		_owner.SelectedObject.LdapBaseDn = ldapBaseDNTextBox.Text.Trim();
		_owner.SelectedObject.LdapUserName = ldapUserNameTextBox.Text.Trim();
		_owner.SelectedObject.LdapPassword = ldapPasswordTextBox.Text;
		_owner.SelectedObject.LoginDomainName = loginDomainNameTextBox.Text.Trim();
	}

	public bool IsValid()
	{
		// Whitespace-only text counts as empty: a server of "  " with a base DN of "x" gives
		// false. The login name, password and domain are optional.
		if (ldapServerTextBox.Text.Trim().Length > 0)
		{
			return ldapBaseDNTextBox.Text.Trim().Length > 0;
		}
		return false;
	}

	private void buttonFillTree_Click(object sender, EventArgs e)
	{
		// The using block disposes the wait cursor even if the fill throws.
		using (new WaitCursor(this))
		{
			// Any exception from the owner's load is not caught here.
			_owner.FillUserListsAndGroupLists();
		}
	}

	/// <summary>
	/// All five text handlers only request a refresh, but only the server and base DN fields can
	/// change the result, because IsValid reads just those two.
	/// </summary>
	private void ldapServerTextBox_TextChanged(object sender, EventArgs e)
	{
		PerformUpdateUI(null);
	}

	private void ldapBaseDNTextBox_TextChanged(object sender, EventArgs e)
	{
		PerformUpdateUI(null);
	}

	private void ldapUserNameTextBox_TextChanged(object sender, EventArgs e)
	{
		PerformUpdateUI(null);
	}

	private void ldapPasswordTextBox_TextChanged(object sender, EventArgs e)
	{
		PerformUpdateUI(null);
	}

	private void loginDomainNameTextBox_TextChanged(object sender, EventArgs e)
	{
		PerformUpdateUI(null);
	}

	/// <summary>
	/// Each Text assignment can raise EditValueChanged, so the fill button may be re-evaluated up
	/// to four times per click.
	/// </summary>
	private void buttonInsertExampleValues_Click(object sender, EventArgs e)
	{
		// The password field is left unchanged.
		ldapServerTextBox.Text = Resources.MyServerNameOrIP;
		ldapBaseDNTextBox.Text = Resources.MyDN;
		ldapUserNameTextBox.Text = Resources.MyDomainUser;
		// Nothing is written to the selected object until FillControlsToItem runs.
		loginDomainNameTextBox.Text = Resources.MyDomain;
	}

	/// <summary>
	/// Reads the fields directly rather than the selected object, so unsaved edits are used. The
	/// login domain is not passed on.
	/// </summary>
	public ActiveDirectory GetAd()
	{
		// The trimming matches FillControlsToItem, so a stored item and a connection built from
		// the same fields hold the same server, base DN and user name.
		ActiveDirectoryConfiguration adc = new ActiveDirectoryConfiguration
		{
			LdapServer = ldapServerTextBox.Text.Trim(),
			LdapBaseDN = ldapBaseDNTextBox.Text.Trim(),
			LdapUserName = ldapUserNameTextBox.Text.Trim(),
			LdapPassword = ldapPasswordTextBox.Text
		};
		// Each call builds a new configuration and connection, so later edits in the fields take
		// effect only after another call.
		return new ActiveDirectory(adc);
	}

	protected override void Dispose(bool disposing)
	{
		// components stays null unless designer components are added to it.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Each text box's EditValueChanged is wired to its handler, so typing triggers the validation
	/// above.
	/// </summary>
	private void InitializeComponent()
	{
		this.ldapServerTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
		this.label6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
		this.buttonFillTree = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
		this.label3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
		this.label2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
		this.label4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
		this.label1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
		this.loginDomainNameTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
		this.ldapPasswordTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
		this.ldapBaseDNTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
		this.ldapUserNameTextBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal.MyTextEdit();
		this.buttonInsertExampleValues = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
		((System.ComponentModel.ISupportInitialize)this.ldapServerTextBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ldapServerTextBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.loginDomainNameTextBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.loginDomainNameTextBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ldapPasswordTextBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ldapPasswordTextBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ldapBaseDNTextBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ldapBaseDNTextBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ldapUserNameTextBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ldapUserNameTextBox.Properties).BeginInit();
		base.SuspendLayout();
		this.ldapServerTextBox.CueText = null;
		this.ldapServerTextBox.Location = new System.Drawing.Point(139, 0);
		this.ldapServerTextBox.Name = "ldapServerTextBox";
		this.ldapServerTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.ldapServerTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
		this.ldapServerTextBox.Properties.Appearance.Options.UseFont = true;
		this.ldapServerTextBox.Properties.Appearance.Options.UseForeColor = true;
		this.ldapServerTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
		this.ldapServerTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
		this.ldapServerTextBox.Properties.AutoHeight = false;
		this.ldapServerTextBox.Properties.NullValuePrompt = null;
		this.ldapServerTextBox.Size = new System.Drawing.Size(219, 30);
		this.ldapServerTextBox.TabIndex = 13;
		this.ldapServerTextBox.EditValueChanged += new System.EventHandler(ldapServerTextBox_TextChanged);
		this.label6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.label6.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
		this.label6.Appearance.Options.UseFont = true;
		this.label6.Appearance.Options.UseForeColor = true;
		this.label6.IsGrayed = false;
		this.label6.Location = new System.Drawing.Point(0, 153);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(107, 19);
		this.label6.TabIndex = 20;
		this.label6.Text = "Anmeldedomäne:";
		this.buttonFillTree.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.buttonFillTree.Appearance.Font = new System.Drawing.Font("Segoe UI", 11f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
		this.buttonFillTree.Appearance.Options.UseFont = true;
		this.buttonFillTree.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
		this.buttonFillTree.AppearanceDisabled.Options.UseForeColor = true;
		this.buttonFillTree.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
		this.buttonFillTree.InternalCaptionOffset = new System.Drawing.Point(0, 0);
		this.buttonFillTree.InternalImageOffset = new System.Drawing.Point(0, 0);
		this.buttonFillTree.Location = new System.Drawing.Point(350, 224);
		this.buttonFillTree.Name = "buttonFillTree";
		this.buttonFillTree.Size = new System.Drawing.Size(106, 26);
		this.buttonFillTree.TabIndex = 22;
		this.buttonFillTree.Text = "&LISTEN FÜLLEN";
		this.buttonFillTree.WantDrawFocusRectangle = true;
		this.buttonFillTree.Click += new System.EventHandler(buttonFillTree_Click);
		this.label3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.label3.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
		this.label3.Appearance.Options.UseFont = true;
		this.label3.Appearance.Options.UseForeColor = true;
		this.label3.IsGrayed = false;
		this.label3.Location = new System.Drawing.Point(0, 79);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(131, 19);
		this.label3.TabIndex = 16;
		this.label3.Text = "LDAP-B&enutzername:";
		this.label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.label2.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
		this.label2.Appearance.Options.UseFont = true;
		this.label2.Appearance.Options.UseForeColor = true;
		this.label2.IsGrayed = false;
		this.label2.Location = new System.Drawing.Point(0, 42);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(99, 19);
		this.label2.TabIndex = 14;
		this.label2.Text = "LDAP-&Basis-DN:";
		this.label4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.label4.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
		this.label4.Appearance.Options.UseFont = true;
		this.label4.Appearance.Options.UseForeColor = true;
		this.label4.IsGrayed = false;
		this.label4.Location = new System.Drawing.Point(0, 116);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(102, 19);
		this.label4.TabIndex = 18;
		this.label4.Text = "LDAP-&Kennwort:";
		this.label1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.label1.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
		this.label1.Appearance.Options.UseFont = true;
		this.label1.Appearance.Options.UseForeColor = true;
		this.label1.IsGrayed = false;
		this.label1.Location = new System.Drawing.Point(0, 5);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(81, 19);
		this.label1.TabIndex = 12;
		this.label1.Text = "LDAP-&Server:";
		this.loginDomainNameTextBox.CueText = null;
		this.loginDomainNameTextBox.Location = new System.Drawing.Point(139, 148);
		this.loginDomainNameTextBox.Name = "loginDomainNameTextBox";
		this.loginDomainNameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.loginDomainNameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
		this.loginDomainNameTextBox.Properties.Appearance.Options.UseFont = true;
		this.loginDomainNameTextBox.Properties.Appearance.Options.UseForeColor = true;
		this.loginDomainNameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
		this.loginDomainNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
		this.loginDomainNameTextBox.Properties.AutoHeight = false;
		this.loginDomainNameTextBox.Properties.NullValuePrompt = null;
		this.loginDomainNameTextBox.Size = new System.Drawing.Size(219, 30);
		this.loginDomainNameTextBox.TabIndex = 21;
		this.loginDomainNameTextBox.EditValueChanged += new System.EventHandler(loginDomainNameTextBox_TextChanged);
		this.ldapPasswordTextBox.CueText = null;
		this.ldapPasswordTextBox.Location = new System.Drawing.Point(139, 111);
		this.ldapPasswordTextBox.Name = "ldapPasswordTextBox";
		this.ldapPasswordTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.ldapPasswordTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
		this.ldapPasswordTextBox.Properties.Appearance.Options.UseFont = true;
		this.ldapPasswordTextBox.Properties.Appearance.Options.UseForeColor = true;
		this.ldapPasswordTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
		this.ldapPasswordTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
		this.ldapPasswordTextBox.Properties.AutoHeight = false;
		this.ldapPasswordTextBox.Properties.NullValuePrompt = null;
		this.ldapPasswordTextBox.Properties.PasswordChar = '●';
		this.ldapPasswordTextBox.Size = new System.Drawing.Size(219, 30);
		this.ldapPasswordTextBox.TabIndex = 19;
		this.ldapPasswordTextBox.EditValueChanged += new System.EventHandler(ldapPasswordTextBox_TextChanged);
		this.ldapBaseDNTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.ldapBaseDNTextBox.CueText = null;
		this.ldapBaseDNTextBox.Location = new System.Drawing.Point(139, 37);
		this.ldapBaseDNTextBox.Name = "ldapBaseDNTextBox";
		this.ldapBaseDNTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.ldapBaseDNTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
		this.ldapBaseDNTextBox.Properties.Appearance.Options.UseFont = true;
		this.ldapBaseDNTextBox.Properties.Appearance.Options.UseForeColor = true;
		this.ldapBaseDNTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
		this.ldapBaseDNTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
		this.ldapBaseDNTextBox.Properties.AutoHeight = false;
		this.ldapBaseDNTextBox.Properties.NullValuePrompt = null;
		this.ldapBaseDNTextBox.Size = new System.Drawing.Size(317, 30);
		this.ldapBaseDNTextBox.TabIndex = 15;
		this.ldapBaseDNTextBox.EditValueChanged += new System.EventHandler(ldapBaseDNTextBox_TextChanged);
		this.ldapUserNameTextBox.CueText = null;
		this.ldapUserNameTextBox.Location = new System.Drawing.Point(139, 74);
		this.ldapUserNameTextBox.Name = "ldapUserNameTextBox";
		this.ldapUserNameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.ldapUserNameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
		this.ldapUserNameTextBox.Properties.Appearance.Options.UseFont = true;
		this.ldapUserNameTextBox.Properties.Appearance.Options.UseForeColor = true;
		this.ldapUserNameTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
		this.ldapUserNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
		this.ldapUserNameTextBox.Properties.AutoHeight = false;
		this.ldapUserNameTextBox.Properties.NullValuePrompt = null;
		this.ldapUserNameTextBox.Size = new System.Drawing.Size(219, 30);
		this.ldapUserNameTextBox.TabIndex = 17;
		this.ldapUserNameTextBox.EditValueChanged += new System.EventHandler(ldapUserNameTextBox_TextChanged);
		this.buttonInsertExampleValues.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.buttonInsertExampleValues.Appearance.Font = new System.Drawing.Font("Segoe UI", 11f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
		this.buttonInsertExampleValues.Appearance.Options.UseFont = true;
		this.buttonInsertExampleValues.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
		this.buttonInsertExampleValues.AppearanceDisabled.Options.UseForeColor = true;
		this.buttonInsertExampleValues.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
		this.buttonInsertExampleValues.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.buttonInsertExampleValues.InternalCaptionOffset = new System.Drawing.Point(0, 0);
		this.buttonInsertExampleValues.InternalImageOffset = new System.Drawing.Point(0, 0);
		this.buttonInsertExampleValues.Location = new System.Drawing.Point(194, 224);
		this.buttonInsertExampleValues.Name = "buttonInsertExampleValues";
		this.buttonInsertExampleValues.Size = new System.Drawing.Size(150, 26);
		this.buttonInsertExampleValues.TabIndex = 23;
		this.buttonInsertExampleValues.Text = "&BEISPIELWERTE SETZEN";
		this.buttonInsertExampleValues.WantDrawFocusRectangle = true;
		this.buttonInsertExampleValues.Click += new System.EventHandler(buttonInsertExampleValues_Click);
		base.Appearance.BackColor = System.Drawing.Color.Transparent;
		base.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		base.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
		base.Appearance.Options.UseBackColor = true;
		base.Appearance.Options.UseFont = true;
		base.Appearance.Options.UseForeColor = true;
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		base.Controls.Add(this.buttonInsertExampleValues);
		base.Controls.Add(this.ldapServerTextBox);
		base.Controls.Add(this.label6);
		base.Controls.Add(this.buttonFillTree);
		base.Controls.Add(this.label3);
		base.Controls.Add(this.label2);
		base.Controls.Add(this.label4);
		base.Controls.Add(this.label1);
		base.Controls.Add(this.loginDomainNameTextBox);
		base.Controls.Add(this.ldapPasswordTextBox);
		base.Controls.Add(this.ldapBaseDNTextBox);
		base.Controls.Add(this.ldapUserNameTextBox);
		base.Name = "ActiveDirectoryImportSchemaContentControl";
		base.Size = new System.Drawing.Size(456, 250);
		((System.ComponentModel.ISupportInitialize)this.ldapServerTextBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ldapServerTextBox).EndInit();
		((System.ComponentModel.ISupportInitialize)this.loginDomainNameTextBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.loginDomainNameTextBox).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ldapPasswordTextBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ldapPasswordTextBox).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ldapBaseDNTextBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ldapBaseDNTextBox).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ldapUserNameTextBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ldapUserNameTextBox).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
