namespace NorvoFen.Main.UI.Tools
{
	partial class DeleteUsedElementForm
	{
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteUsedElementForm));
			infoLabel = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
			buttonGoto = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			buttonCancel = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			buttonOK = new SolsaRel.Skinning.CustomButton.MySimpleButton();
			panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
			elementsGridControl = new SolsaRel.Skinning.CustomGrid.MyGridControl();
			elementsGridView = new SolsaRel.Skinning.CustomGrid.MyGridView();
			pageGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			elementGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
			((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
			panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(elementsGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(elementsGridView)).BeginInit();
			formBottomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// infoLabel
			// 
			resources.ApplyResources(infoLabel, "infoLabel");
			infoLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("infoLabel.Appearance.DisabledImage")));
			infoLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("infoLabel.Appearance.Font")));
			infoLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("infoLabel.Appearance.GradientMode")));
			infoLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("infoLabel.Appearance.HoverImage")));
			infoLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("infoLabel.Appearance.Image")));
			infoLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("infoLabel.Appearance.PressedImage")));
			infoLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			infoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			infoLabel.Name = "infoLabel";
			// 
			// buttonGoto
			// 
			resources.ApplyResources(buttonGoto, "buttonGoto");
			buttonGoto.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonGoto.Appearance.Font")));
			buttonGoto.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonGoto.Appearance.GradientMode")));
			buttonGoto.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonGoto.Appearance.Image")));
			buttonGoto.Appearance.Options.UseFont = true;
			buttonGoto.DialogResult = System.Windows.Forms.DialogResult.Retry;
			buttonGoto.Image = ((System.Drawing.Image)(resources.GetObject("buttonGoto.Image")));
			buttonGoto.Name = "buttonGoto";
			buttonGoto.WantDrawFocusRectangle = true;
			buttonGoto.Click += buttonGoto_Click;
			// 
			// buttonCancel
			// 
			resources.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Appearance.Font")));
			buttonCancel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonCancel.Appearance.GradientMode")));
			buttonCancel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Appearance.Image")));
			buttonCancel.Appearance.Options.UseFont = true;
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Name = "buttonCancel";
			buttonCancel.WantDrawFocusRectangle = true;
			// 
			// buttonOK
			// 
			resources.ApplyResources(buttonOK, "buttonOK");
			buttonOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Appearance.Font")));
			buttonOK.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("buttonOK.Appearance.GradientMode")));
			buttonOK.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Appearance.Image")));
			buttonOK.Appearance.Options.UseFont = true;
			buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOK.Name = "buttonOK";
			buttonOK.WantDrawFocusRectangle = true;
			buttonOK.Click += buttonOK_Click;
			// 
			// panelControl1
			// 
			resources.ApplyResources(panelControl1, "panelControl1");
			panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
			panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
			panelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("panelControl1.Appearance.Image")));
			panelControl1.Appearance.Options.UseBackColor = true;
			panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl1.Controls.Add(elementsGridControl);
			panelControl1.Controls.Add(infoLabel);
			panelControl1.Name = "panelControl1";
			// 
			// elementsGridControl
			// 
			resources.ApplyResources(elementsGridControl, "elementsGridControl");
			// 
			// elementsGridControl.EmbeddedNavigator
			// 
			elementsGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("elementsGridControl.EmbeddedNavigator.AccessibleDescription");
			elementsGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("elementsGridControl.EmbeddedNavigator.AccessibleName");
			elementsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("elementsGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
			elementsGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("elementsGridControl.EmbeddedNavigator.Anchor")));
			elementsGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("elementsGridControl.EmbeddedNavigator.BackgroundImage")));
			elementsGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("elementsGridControl.EmbeddedNavigator.BackgroundImageLayout")));
			elementsGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("elementsGridControl.EmbeddedNavigator.ImeMode")));
			elementsGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("elementsGridControl.EmbeddedNavigator.TextLocation")));
			elementsGridControl.EmbeddedNavigator.ToolTip = resources.GetString("elementsGridControl.EmbeddedNavigator.ToolTip");
			elementsGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("elementsGridControl.EmbeddedNavigator.ToolTipIconType")));
			elementsGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("elementsGridControl.EmbeddedNavigator.ToolTipTitle");
			elementsGridControl.MainView = elementsGridView;
			elementsGridControl.Name = "elementsGridControl";
			elementsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { elementsGridView });
			// 
			// elementsGridView
			// 
			elementsGridView.Appearance.Empty.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.Empty.Font")));
			elementsGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("elementsGridView.Appearance.Empty.GradientMode")));
			elementsGridView.Appearance.Empty.Image = ((System.Drawing.Image)(resources.GetObject("elementsGridView.Appearance.Empty.Image")));
			elementsGridView.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.EvenRow.Font")));
			elementsGridView.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("elementsGridView.Appearance.EvenRow.GradientMode")));
			elementsGridView.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("elementsGridView.Appearance.EvenRow.Image")));
			elementsGridView.Appearance.FocusedCell.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.FocusedCell.Font")));
			elementsGridView.Appearance.FocusedCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("elementsGridView.Appearance.FocusedCell.GradientMode")));
			elementsGridView.Appearance.FocusedCell.Image = ((System.Drawing.Image)(resources.GetObject("elementsGridView.Appearance.FocusedCell.Image")));
			elementsGridView.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.FocusedRow.Font")));
			elementsGridView.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("elementsGridView.Appearance.FocusedRow.GradientMode")));
			elementsGridView.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("elementsGridView.Appearance.FocusedRow.Image")));
			elementsGridView.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.GroupPanel.Font")));
			elementsGridView.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("elementsGridView.Appearance.GroupPanel.GradientMode")));
			elementsGridView.Appearance.GroupPanel.Image = ((System.Drawing.Image)(resources.GetObject("elementsGridView.Appearance.GroupPanel.Image")));
			elementsGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.GroupRow.Font")));
			elementsGridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("elementsGridView.Appearance.GroupRow.GradientMode")));
			elementsGridView.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("elementsGridView.Appearance.GroupRow.Image")));
			elementsGridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.HeaderPanel.Font")));
			elementsGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("elementsGridView.Appearance.HeaderPanel.GradientMode")));
			elementsGridView.Appearance.HeaderPanel.Image = ((System.Drawing.Image)(resources.GetObject("elementsGridView.Appearance.HeaderPanel.Image")));
			elementsGridView.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.OddRow.Font")));
			elementsGridView.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("elementsGridView.Appearance.OddRow.GradientMode")));
			elementsGridView.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("elementsGridView.Appearance.OddRow.Image")));
			elementsGridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.Row.Font")));
			elementsGridView.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("elementsGridView.Appearance.Row.GradientMode")));
			elementsGridView.Appearance.Row.Image = ((System.Drawing.Image)(resources.GetObject("elementsGridView.Appearance.Row.Image")));
			elementsGridView.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("elementsGridView.Appearance.SelectedRow.Font")));
			elementsGridView.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("elementsGridView.Appearance.SelectedRow.GradientMode")));
			elementsGridView.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("elementsGridView.Appearance.SelectedRow.Image")));
			resources.ApplyResources(elementsGridView, "elementsGridView");
			elementsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { pageGridColumn, elementGridColumn });
			elementsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			elementsGridView.GridControl = elementsGridControl;
			elementsGridView.Name = "elementsGridView";
			elementsGridView.OptionsBehavior.Editable = false;
			elementsGridView.OptionsCustomization.AllowColumnMoving = false;
			elementsGridView.OptionsCustomization.AllowFilter = false;
			elementsGridView.OptionsCustomization.AllowGroup = false;
			elementsGridView.OptionsCustomization.AllowQuickHideColumns = false;
			elementsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			elementsGridView.OptionsSelection.UseIndicatorForSelection = false;
			elementsGridView.OptionsView.EnableAppearanceEvenRow = true;
			elementsGridView.OptionsView.ShowGroupPanel = false;
			elementsGridView.OptionsView.ShowHorzLines = false;
			elementsGridView.OptionsView.ShowIndicator = false;
			elementsGridView.OptionsView.ShowVertLines = false;
			elementsGridView.SelectionChanged += elementsGridView_SelectionChanged;
			elementsGridView.FocusedRowChanged += elementsGridView_FocusedRowChanged;
			elementsGridView.DoubleClick += sortingListViewControl1_DoubleClick;
			// 
			// pageGridColumn
			// 
			resources.ApplyResources(pageGridColumn, "pageGridColumn");
			pageGridColumn.FieldName = "PageName";
			pageGridColumn.Name = "pageGridColumn";
			// 
			// elementGridColumn
			// 
			resources.ApplyResources(elementGridColumn, "elementGridColumn");
			elementGridColumn.FieldName = "PageItemName";
			elementGridColumn.Name = "elementGridColumn";
			// 
			// formBottomPanel1
			// 
			resources.ApplyResources(formBottomPanel1, "formBottomPanel1");
			formBottomPanel1.Controls.Add(buttonCancel);
			formBottomPanel1.Controls.Add(buttonOK);
			formBottomPanel1.Controls.Add(buttonGoto);
			formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
			formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
			formBottomPanel1.Name = "formBottomPanel1";
			// 
			// DeleteUsedElementForm
			// 
			AcceptButton = buttonOK;
			resources.ApplyResources(this, "$this");
			Appearance.Font = ((System.Drawing.Font)(resources.GetObject("DeleteUsedElementForm.Appearance.Font")));
			Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("DeleteUsedElementForm.Appearance.GradientMode")));
			Appearance.Image = ((System.Drawing.Image)(resources.GetObject("DeleteUsedElementForm.Appearance.Image")));
			Appearance.Options.UseFont = true;
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			CancelButton = buttonCancel;
			Controls.Add(panelControl1);
			Controls.Add(formBottomPanel1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DeleteUsedElementForm";
			ShowInTaskbar = false;
			FormClosing += DeleteUsedElementForm_FormClosing;
			Load += DeleteUsedElementForm_Load;
			((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
			panelControl1.ResumeLayout(false);
			panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(elementsGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(elementsGridView)).EndInit();
			formBottomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}

		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl infoLabel;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonGoto;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonCancel;
		private SolsaRel.Skinning.CustomButton.MySimpleButton buttonOK;
		private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
		private SolsaRel.Skinning.CustomGrid.MyGridControl elementsGridControl;
		private SolsaRel.Skinning.CustomGrid.MyGridView elementsGridView;
		private DevExpress.XtraGrid.Columns.GridColumn pageGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn elementGridColumn;
		private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
	}
}
