using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Tabs;

public partial class MoreInformationControl
{
	private IContainer components = null;

	private MyHyperLinkEdit buttonMoreOptions;

	private MyLabelControl myLabelControl3;

	private NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupControlContainer previewImagesDropDownContainer;

	private NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal.MyDropDownButton previewImagesDropDown;

	private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager;

	private DevExpress.XtraBars.BarDockControl barDockControlTop;

	private DevExpress.XtraBars.BarDockControl barDockControlBottom;

	private DevExpress.XtraBars.BarDockControl barDockControlLeft;

	private DevExpress.XtraBars.BarDockControl barDockControlRight;

	private DevExpress.XtraBars.BarButtonItem buttonDelete2;

	private DevExpress.XtraBars.BarSubItem buttonView;

	private DevExpress.XtraBars.BarButtonItem buttonProperties;

	private DevExpress.XtraBars.BarCheckItem buttonShowDetails;

	private ItemTemplateSelectUserControl itemTemplateControl;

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
		this.components = new System.ComponentModel.Container();
		this.buttonMoreOptions = new NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
		this.myLabelControl3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
		this.previewImagesDropDownContainer = new NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer.MyPopupControlContainer();
		this.barManager = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
		this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
		this.buttonDelete2 = new DevExpress.XtraBars.BarButtonItem();
		this.buttonView = new DevExpress.XtraBars.BarSubItem();
		this.buttonProperties = new DevExpress.XtraBars.BarButtonItem();
		this.buttonShowDetails = new DevExpress.XtraBars.BarCheckItem();
		this.previewImagesDropDown = new NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
		this.itemTemplateControl = new NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ItemTemplateSelect.ItemTemplateSelectUserControl();
		((System.ComponentModel.ISupportInitialize)this.buttonMoreOptions.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.previewImagesDropDownContainer).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.barManager).BeginInit();
		this.SuspendLayout();
		this.buttonMoreOptions.AllowAutoWidth = true;
		this.buttonMoreOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonMoreOptions.CausesValidation = false;
		this.buttonMoreOptions.EditValue = "Mehr";
		this.buttonMoreOptions.HoverColor = System.Drawing.Color.Empty;
		this.buttonMoreOptions.Location = new System.Drawing.Point(501, 2);
		this.buttonMoreOptions.Name = "buttonMoreOptions";
		this.buttonMoreOptions.Properties.AllowFocused = false;
		this.buttonMoreOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.buttonMoreOptions.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.buttonMoreOptions.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 98, 163);
		this.buttonMoreOptions.Properties.Appearance.Options.UseBackColor = true;
		this.buttonMoreOptions.Properties.Appearance.Options.UseFont = true;
		this.buttonMoreOptions.Properties.Appearance.Options.UseForeColor = true;
		this.buttonMoreOptions.Properties.Appearance.Options.UseTextOptions = true;
		this.buttonMoreOptions.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.buttonMoreOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.buttonMoreOptions.Properties.ReadOnly = true;
		this.buttonMoreOptions.Size = new System.Drawing.Size(41, 24);
		this.buttonMoreOptions.TabIndex = 5;
		this.myLabelControl3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.myLabelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(79, 79, 79);
		this.myLabelControl3.Appearance.Options.UseFont = true;
		this.myLabelControl3.Appearance.Options.UseForeColor = true;
		this.myLabelControl3.IsGrayed = false;
		this.myLabelControl3.Location = new System.Drawing.Point(100, 5);
		this.myLabelControl3.Name = "myLabelControl3";
		this.myLabelControl3.Size = new System.Drawing.Size(48, 19);
		this.myLabelControl3.TabIndex = 2;
		this.myLabelControl3.Text = "Ansicht:";
		this.previewImagesDropDownContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.previewImagesDropDownContainer.Location = new System.Drawing.Point(57, 1);
		this.previewImagesDropDownContainer.Manager = this.barManager;
		this.previewImagesDropDownContainer.Name = "previewImagesDropDownContainer";
		this.previewImagesDropDownContainer.Size = new System.Drawing.Size(26, 25);
		this.previewImagesDropDownContainer.TabIndex = 1;
		this.previewImagesDropDownContainer.Visible = false;
		this.barManager.DockControls.Add(this.barDockControlTop);
		this.barManager.DockControls.Add(this.barDockControlBottom);
		this.barManager.DockControls.Add(this.barDockControlLeft);
		this.barManager.DockControls.Add(this.barDockControlRight);
		this.barManager.Form = this;
		this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.buttonDelete2, this.buttonView, this.buttonProperties, this.buttonShowDetails });
		this.barManager.MaxItemId = 13;
		this.barDockControlTop.CausesValidation = false;
		this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
		this.barDockControlTop.Manager = this.barManager;
		this.barDockControlTop.Size = new System.Drawing.Size(542, 0);
		this.barDockControlBottom.CausesValidation = false;
		this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.barDockControlBottom.Location = new System.Drawing.Point(0, 30);
		this.barDockControlBottom.Manager = this.barManager;
		this.barDockControlBottom.Size = new System.Drawing.Size(542, 0);
		this.barDockControlLeft.CausesValidation = false;
		this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
		this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
		this.barDockControlLeft.Manager = this.barManager;
		this.barDockControlLeft.Size = new System.Drawing.Size(0, 30);
		this.barDockControlRight.CausesValidation = false;
		this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
		this.barDockControlRight.Location = new System.Drawing.Point(542, 0);
		this.barDockControlRight.Manager = this.barManager;
		this.barDockControlRight.Size = new System.Drawing.Size(0, 30);
		this.buttonDelete2.Caption = "Löschen";
		this.buttonDelete2.Id = 1;
		this.buttonDelete2.Name = "buttonDelete2";
		this.buttonView.Caption = "Ansicht";
		this.buttonView.Id = 4;
		this.buttonView.Name = "buttonView";
		this.buttonProperties.Caption = "Eigenschaften";
		this.buttonProperties.Id = 11;
		this.buttonProperties.Name = "buttonProperties";
		this.buttonShowDetails.Caption = "Details";
		this.buttonShowDetails.Id = 12;
		this.buttonShowDetails.Name = "buttonShowDetails";
		this.previewImagesDropDown.Appearance.Font = new System.Drawing.Font("Segoe UI", 11f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
		this.previewImagesDropDown.Appearance.Options.UseFont = true;
		this.previewImagesDropDown.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
		this.previewImagesDropDown.DropDownControl = this.previewImagesDropDownContainer;
		this.previewImagesDropDown.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
		this.previewImagesDropDown.Location = new System.Drawing.Point(0, 0);
		this.previewImagesDropDown.Name = "previewImagesDropDown";
		this.previewImagesDropDown.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
		this.previewImagesDropDown.Size = new System.Drawing.Size(85, 28);
		this.previewImagesDropDown.TabIndex = 0;
		this.previewImagesDropDown.Text = "FARBEN";
		this.previewImagesDropDown.ArrowButtonClick += new System.EventHandler(this.previewImagesDropDown_ArrowButtonClick);
		this.previewImagesDropDown.ShowDropDownControl += new DevExpress.XtraEditors.ShowDropDownControlEventHandler(this.previewImagesDropDown_ShowDropDownControl);
		this.itemTemplateControl.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.itemTemplateControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.itemTemplateControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
		this.itemTemplateControl.Appearance.Options.UseBackColor = true;
		this.itemTemplateControl.Appearance.Options.UseFont = true;
		this.itemTemplateControl.Appearance.Options.UseForeColor = true;
		this.itemTemplateControl.AutoScrollPositionX = 0;
		this.itemTemplateControl.AutoScrollPositionY = 0;
		this.itemTemplateControl.ControlValue = null;
		this.itemTemplateControl.IsModified = false;
		this.itemTemplateControl.Location = new System.Drawing.Point(156, 0);
		this.itemTemplateControl.Name = "itemTemplateControl";
		this.itemTemplateControl.Size = new System.Drawing.Size(157, 30);
		this.itemTemplateControl.TabIndex = 3;
		this.Appearance.BackColor = System.Drawing.Color.Transparent;
		this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
		this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
		this.Appearance.Options.UseBackColor = true;
		this.Appearance.Options.UseFont = true;
		this.Appearance.Options.UseForeColor = true;
		this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 19f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.itemTemplateControl);
		this.Controls.Add(this.previewImagesDropDownContainer);
		this.Controls.Add(this.previewImagesDropDown);
		this.Controls.Add(this.myLabelControl3);
		this.Controls.Add(this.buttonMoreOptions);
		this.Controls.Add(this.barDockControlLeft);
		this.Controls.Add(this.barDockControlRight);
		this.Controls.Add(this.barDockControlBottom);
		this.Controls.Add(this.barDockControlTop);
		this.Name = "MoreInformationControl";
		this.Size = new System.Drawing.Size(542, 30);
		this.Load += new System.EventHandler(this.MoreInformationControl_Load);
		((System.ComponentModel.ISupportInitialize)this.buttonMoreOptions.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.previewImagesDropDownContainer).EndInit();
		((System.ComponentModel.ISupportInitialize)this.barManager).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
