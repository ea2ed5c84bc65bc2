/*
 * Edits one FolderAssetIncludeExcludeItem in place. The caller sets Item before showing the
 * dialog. Load copies the item's value, match kind and flags into the controls. Each edit then
 * asks for a UI refresh, and DoUpdateUI recomputes which controls are enabled. Only the OK click
 * writes the control values back to the same item; Cancel leaves it unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SolsaRel.CommonHelpers;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.Main.Code.AppHost;


namespace NorvoFen.Main.UI.Assets.DynamicFolders
{
public class DynamicFolderIncludesEditForm : DevExpressXtraFormBase
{
	#region Form controls

	private System.ComponentModel.IContainer components;

	private SolsaRel.Skinning.CustomTextEdit.MyTextEdit valueTextBox;
	private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label1;
	private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
	private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
	/// <summary>
	/// Both radio-style check edits share RadioGroupIndex 1, so checking one unchecks the other.
	/// </summary>
	private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit substringMatchRadioButton;
	private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit regexMatchRadioButton;
	private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl flagsLabel;
	private SolsaRel.Skinning.CustomTextEdit.MyTextEdit flagsTextBox;
	private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl flagsInfoLabel;
	private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
	private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
	
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicFolderIncludesEditForm));
		this.valueTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
		this.label1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
		this.buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
		this.buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
		this.substringMatchRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
		this.regexMatchRadioButton = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
		this.flagsLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
		this.flagsTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
		this.flagsInfoLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
		this.panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
		this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
		((System.ComponentModel.ISupportInitialize)(this.valueTextBox.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.substringMatchRadioButton.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.regexMatchRadioButton.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.flagsTextBox.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
		this.panelControl1.SuspendLayout();
		this.formBottomPanel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// valueTextBox
		// 
		resources.ApplyResources(this.valueTextBox, "valueTextBox");
		this.valueTextBox.Name = "valueTextBox";
		this.valueTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("valueTextBox.Properties.Appearance.Font")));
		this.valueTextBox.Properties.Appearance.Options.UseFont = true;
		this.valueTextBox.TextChanged += new System.EventHandler(this.valueTextBox_TextChanged);
		// 
		// label1
		// 
		this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
		resources.ApplyResources(this.label1, "label1");
		this.label1.Name = "label1";
		// 
		// buttonOK
		// 
		resources.ApplyResources(this.buttonOK, "buttonOK");
		this.buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
		this.buttonOK.Appearance.Options.UseFont = true;
		this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.buttonOK.Name = "buttonOK";
		this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
		// 
		// buttonCancel
		// 
		resources.ApplyResources(this.buttonCancel, "buttonCancel");
		this.buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
		this.buttonCancel.Appearance.Options.UseFont = true;
		this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonCancel.Name = "buttonCancel";
		// 
		// substringMatchRadioButton
		// 
		resources.ApplyResources(this.substringMatchRadioButton, "substringMatchRadioButton");
		this.substringMatchRadioButton.Name = "substringMatchRadioButton";
		this.substringMatchRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("substringMatchRadioButton.Properties.Appearance.Font")));
		this.substringMatchRadioButton.Properties.Appearance.Options.UseFont = true;
		this.substringMatchRadioButton.Properties.AutoWidth = true;
		this.substringMatchRadioButton.Properties.Caption = resources.GetString("substringMatchRadioButton.Properties.Caption");
		this.substringMatchRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
		this.substringMatchRadioButton.Properties.RadioGroupIndex = 1;
		this.substringMatchRadioButton.TabStop = false;
		this.substringMatchRadioButton.CheckedChanged += new System.EventHandler(this.substringMatchRadioButton_CheckedChanged);
		// 
		// regexMatchRadioButton
		// 
		resources.ApplyResources(this.regexMatchRadioButton, "regexMatchRadioButton");
		this.regexMatchRadioButton.Name = "regexMatchRadioButton";
		this.regexMatchRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("regexMatchRadioButton.Properties.Appearance.Font")));
		this.regexMatchRadioButton.Properties.Appearance.Options.UseFont = true;
		this.regexMatchRadioButton.Properties.AutoWidth = true;
		this.regexMatchRadioButton.Properties.Caption = resources.GetString("regexMatchRadioButton.Properties.Caption");
		this.regexMatchRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
		this.regexMatchRadioButton.Properties.RadioGroupIndex = 1;
		this.regexMatchRadioButton.TabStop = false;
		this.regexMatchRadioButton.CheckedChanged += new System.EventHandler(this.regexMatchRadioButton_CheckedChanged);
		// 
		// flagsLabel
		// 
		this.flagsLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("flagsLabel.Appearance.Font")));
		resources.ApplyResources(this.flagsLabel, "flagsLabel");
		this.flagsLabel.Name = "flagsLabel";
		// 
		// flagsTextBox
		// 
		resources.ApplyResources(this.flagsTextBox, "flagsTextBox");
		this.flagsTextBox.Name = "flagsTextBox";
		this.flagsTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("flagsTextBox.Properties.Appearance.Font")));
		this.flagsTextBox.Properties.Appearance.Options.UseFont = true;
		// 
		// flagsInfoLabel
		// 
		this.flagsInfoLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("flagsInfoLabel.Appearance.Font")));
		this.flagsInfoLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("flagsInfoLabel.Appearance.ForeColor")));
		resources.ApplyResources(this.flagsInfoLabel, "flagsInfoLabel");
		this.flagsInfoLabel.Name = "flagsInfoLabel";
		// 
		// panelControl1
		// 
		this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
		this.panelControl1.Appearance.Options.UseBackColor = true;
		this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.panelControl1.Controls.Add(this.substringMatchRadioButton);
		this.panelControl1.Controls.Add(this.flagsTextBox);
		this.panelControl1.Controls.Add(this.flagsInfoLabel);
		this.panelControl1.Controls.Add(this.valueTextBox);
		this.panelControl1.Controls.Add(this.flagsLabel);
		this.panelControl1.Controls.Add(this.label1);
		this.panelControl1.Controls.Add(this.regexMatchRadioButton);
		resources.ApplyResources(this.panelControl1, "panelControl1");
		this.panelControl1.Name = "panelControl1";
		// 
		// formBottomPanel1
		// 
		this.formBottomPanel1.Controls.Add(this.buttonOK);
		this.formBottomPanel1.Controls.Add(this.buttonCancel);
		resources.ApplyResources(this.formBottomPanel1, "formBottomPanel1");
		this.formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
		this.formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
		this.formBottomPanel1.Name = "formBottomPanel1";
		// 
		// DynamicFolderIncludesEditForm
		// 
		this.AcceptButton = this.buttonOK;
		this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("DynamicFolderIncludesEditForm.Appearance.Font")));
		this.Appearance.Options.UseFont = true;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.CancelButton = this.buttonCancel;
		resources.ApplyResources(this, "$this");
		this.Controls.Add(this.panelControl1);
		this.Controls.Add(this.formBottomPanel1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "DynamicFolderIncludesEditForm";
		this.ShowInTaskbar = false;
		this.Load += new System.EventHandler(this.DynamicFolderIncludesEditForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.valueTextBox.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.substringMatchRadioButton.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.regexMatchRadioButton.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.flagsTextBox.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
		this.panelControl1.ResumeLayout(false);
		this.panelControl1.PerformLayout();
		this.formBottomPanel1.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	#endregion

	public DynamicFolderIncludesEditForm()
	{
		InitializeComponent();
	}
	
	public override void DoUpdateUI(UpdateUIInformation information)
	{
		// Skips the refresh in the designer, while the application is exiting, or when the
		// controller declines this update.
		if (DesignMode || MainHost.Current.IsExiting || !(UuiController.ShouldProcess(information)))
			return;
		
		base.DoUpdateUI(information);
		
		// Trimming means a whitespace-only value keeps OK disabled, for example "  " becomes ""
		// and OK stays off.
		this.buttonOK.Enabled = !string.IsNullOrEmpty(this.valueTextBox.Text.Trim());
		this.flagsLabel.Enabled = this.flagsInfoLabel.Enabled = this.flagsTextBox.Enabled = this.regexMatchRadioButton.Checked;
	}

	private FolderAssetIncludeExcludeItem _item;
	
	/// <summary>
	/// Load reads this without a null check, so it must be set before the form loads.
	/// </summary>
	public FolderAssetIncludeExcludeItem Item { get {return _item;} set{_item = value;} }
	
	private void DynamicFolderIncludesEditForm_Load(object sender, EventArgs e)
	{
		if (DesignMode)
			return;
		
		CenterToParent();
		
		this.valueTextBox.Text = _item.Value;
		
		// Setting Checked raises CheckedChanged, and each of those handlers requests a refresh.
		if (_item.MatchKind == FolderAssetIncludeExcludeItem.ValueMatchKind.Substring)
		{
			this.substringMatchRadioButton.Checked = true;
		}
		else
		{
			this.regexMatchRadioButton.Checked = true;
		}
		
		// Flags are loaded even for substring items; the controls showing them just stay disabled.
		this.flagsTextBox.Text = _item.RegexFlags;
		
		// A final refresh makes the enabled states match the values that were just loaded.
		PerformUpdateUI();
	}
	
	private void substringMatchRadioButton_CheckedChanged(object sender, EventArgs e)
	{
		PerformUpdateUI();
	}
	
	private void regexMatchRadioButton_CheckedChanged(object sender, EventArgs e)
	{
		PerformUpdateUI();
	}
	
	private void valueTextBox_TextChanged(object sender, EventArgs e)
	{
		PerformUpdateUI();
	}
	
	private void buttonOK_Click(object sender, EventArgs e)
	{
		// This runs before the OK DialogResult closes the dialog. The value is saved untrimmed,
		// and flags are saved even for substring matching.
		_item.MatchKind = substringMatchRadioButton.Checked ? FolderAssetIncludeExcludeItem.ValueMatchKind.Substring : FolderAssetIncludeExcludeItem.ValueMatchKind.Regex;
		_item.Value = this.valueTextBox.Text;
		_item.RegexFlags = this.flagsTextBox.Text;
	}
}
}
