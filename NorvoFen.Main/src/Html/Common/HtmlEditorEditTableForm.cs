/*
 * Provides a dialog that edits an existing HTML table through the mshtml interfaces, and saves the
 * chosen settings. The caller assigns Table before the form loads. Load copies the table's row
 * count, column count, border, cell spacing and cell padding into spin editors, and fills both
 * alignment lists. Clicking OK appends rows and cells until the table matches the spinners. It
 * then writes border, spacing and padding back to the table and stores every dialog value through
 * PersistanceHelper.
 */
using System;
using EltaTor.Tools;
using MyTuple = EltaTor.Common.Collections.MyTuple<string, NorvoFen.Main.Html.Common.HtmlEditorCellPropertiesForm.HorizontalAlignmentType>;
using MyTupleVert = EltaTor.Common.Collections.MyTuple<string, NorvoFen.Main.Html.Common.HtmlEditorCellPropertiesForm.VerticalAlignmentType>;
using EltaTor.Tools.Storage;
using ConvertHelper = EltaTor.Common.ConvertHelper;

namespace NorvoFen.Main.Html.Common
{
	public class HtmlEditorEditTableForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
	{
		#region "Constructor"

		public HtmlEditorEditTableForm()
		{
			InitializeComponent();
		}

		#endregion

		#region "Properties"

		/// <summary>
		/// Must be set before the form is shown, because Load dereferences it at once; both Load
		/// and the OK handler work on this same object, so edits go straight into the table it
		/// refers to.
		/// </summary>
		public mshtml.IHTMLTable Table { get; set; }

		#endregion

		#region "Events"

		/// <summary>
		/// Fills each alignment list with five entries, each pairing the enum member's description
		/// text with the member itself, then loads the table's current values into the editors.
		/// </summary>
		private void HtmlEditorTableNewForm_Load(object sender, EventArgs e)
		{
			this.CenterToParent();

			// Clearing first keeps the list at exactly five entries even if Load runs again on the
			// same instance.
			this.horizontalAlignmentComboBox.Properties.Items.Clear();
			this.horizontalAlignmentComboBox.Properties.Items.Add(
				new MyTuple(EltaTor.Tools.Text.StringHelper.GetEnumDescription(HtmlEditorCellPropertiesForm.HorizontalAlignmentType.Standard, true), HtmlEditorCellPropertiesForm.HorizontalAlignmentType.Standard));
			this.horizontalAlignmentComboBox.Properties.Items.Add(
				new MyTuple(EltaTor.Tools.Text.StringHelper.GetEnumDescription(HtmlEditorCellPropertiesForm.HorizontalAlignmentType.Left, true), HtmlEditorCellPropertiesForm.HorizontalAlignmentType.Left));
			this.horizontalAlignmentComboBox.Properties.Items.Add(
				new MyTuple(EltaTor.Tools.Text.StringHelper.GetEnumDescription(HtmlEditorCellPropertiesForm.HorizontalAlignmentType.Right, true), HtmlEditorCellPropertiesForm.HorizontalAlignmentType.Right));
			this.horizontalAlignmentComboBox.Properties.Items.Add(
				new MyTuple(EltaTor.Tools.Text.StringHelper.GetEnumDescription(HtmlEditorCellPropertiesForm.HorizontalAlignmentType.Center, true), HtmlEditorCellPropertiesForm.HorizontalAlignmentType.Center));
			this.horizontalAlignmentComboBox.Properties.Items.Add(
				new MyTuple(EltaTor.Tools.Text.StringHelper.GetEnumDescription(HtmlEditorCellPropertiesForm.HorizontalAlignmentType.Justify, true), HtmlEditorCellPropertiesForm.HorizontalAlignmentType.Justify));

			this.verticalAlignmentComboBox.Properties.Items.Clear();
			this.verticalAlignmentComboBox.Properties.Items.Add(
				new MyTupleVert(EltaTor.Tools.Text.StringHelper.GetEnumDescription(HtmlEditorCellPropertiesForm.VerticalAlignmentType.Standard, true), HtmlEditorCellPropertiesForm.VerticalAlignmentType.Standard));
			this.verticalAlignmentComboBox.Properties.Items.Add(
				new MyTupleVert(EltaTor.Tools.Text.StringHelper.GetEnumDescription(HtmlEditorCellPropertiesForm.VerticalAlignmentType.Top, true), HtmlEditorCellPropertiesForm.VerticalAlignmentType.Top));
			this.verticalAlignmentComboBox.Properties.Items.Add(
				new MyTupleVert(EltaTor.Tools.Text.StringHelper.GetEnumDescription(HtmlEditorCellPropertiesForm.VerticalAlignmentType.Middle, true), HtmlEditorCellPropertiesForm.VerticalAlignmentType.Middle));
			this.verticalAlignmentComboBox.Properties.Items.Add(
				new MyTupleVert(EltaTor.Tools.Text.StringHelper.GetEnumDescription(HtmlEditorCellPropertiesForm.VerticalAlignmentType.BaseLine, true), HtmlEditorCellPropertiesForm.VerticalAlignmentType.BaseLine));
			this.verticalAlignmentComboBox.Properties.Items.Add(
				new MyTupleVert(EltaTor.Tools.Text.StringHelper.GetEnumDescription(HtmlEditorCellPropertiesForm.VerticalAlignmentType.Bottom, true), HtmlEditorCellPropertiesForm.VerticalAlignmentType.Bottom));

			// The chained assignment sets Value, then MinValue, to the current row count,
			// replacing the designer minimum of 1; a 3-row table gives a spinner range of 3 to
			// 200, matching the OK handler, which only ever adds rows.
			this.rowsUpDown.Properties.MinValue = this.rowsUpDown.Value = Table.rows.length;
			// The same floor applies to columns, so the user can keep or widen the table but never
			// choose fewer columns than the helper counts.
			this.columnsUpDown.Properties.MinValue = this.columnsUpDown.Value = HtmlTableHelper.CountTableColumns(Table);

			this.borderUpDown.Value = EltaTor.Common.ConvertHelper.ToDecimal(Table.border);
			this.cellSpacingUpDown.Value = EltaTor.Common.ConvertHelper.ToDecimal(Table.cellSpacing);
			this.cellPaddingUpDown.Value = EltaTor.Common.ConvertHelper.ToDecimal(Table.cellPadding);

			// Falls back to the first entry (Standard) when nothing is selected, so a normal close
			// saves index 0 rather than -1.
			if(this.horizontalAlignmentComboBox.SelectedIndex < 0 &&
				this.horizontalAlignmentComboBox.Properties.Items.Count > 0)
			{
				this.horizontalAlignmentComboBox.SelectedIndex = 0;
			}

			if(this.verticalAlignmentComboBox.SelectedIndex < 0 &&
				this.verticalAlignmentComboBox.Properties.Items.Count > 0)
			{
				this.verticalAlignmentComboBox.SelectedIndex = 0;
			}

			PerformUpdateUI(null);
		}

		private void HtmlEditorTableNewForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// Applied by the Click handler of the OK button; Cancel has no handler, so cancelling
		/// leaves the table and the stored values as they were.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// insertRow(-1) appends at the end, and rows.length is read again on each pass; a
			// 2-row table with the spinner at 4 gets two new rows.
			while(Table.rows.length < this.rowsUpDown.Value)
			{
				Table.insertRow(-1);
			}
			// Runs over every row, including those just added, so new rows are filled from zero
			// cells; rows that already hold as many cells as requested or more are left unchanged.
			for(int i = 0; i < Table.rows.length; ++i)
			{
				var tableRow = (mshtml.IHTMLTableRow)Table.rows.item(i, i);

				while(tableRow.cells.length < this.columnsUpDown.Value)
				{
					// insertCell(-1) appends after the row's last cell; the while condition
					// re-reads cells.length, so a row with 1 cell and a spinner value of 3 gets 2
					// cells.
					var tableCell = (mshtml.IHTMLTableCell)tableRow.insertCell(-1);

					mshtml.IHTMLElement domElementTmp = (mshtml.IHTMLElement)tableCell;
					// Each new cell gets a non-breaking space instead of being left with no
					// content.
					domElementTmp.innerHTML = "&nbsp;";
				}
			}

			// The spinners use an integer mask, so converting to Int32 loses no fraction before
			// the value is assigned to the table attribute.
			Table.border = ConvertHelper.ToInt32(this.borderUpDown.Value);
			Table.cellSpacing = ConvertHelper.ToInt32(this.cellSpacingUpDown.Value);
			Table.cellPadding = ConvertHelper.ToInt32(this.cellPaddingUpDown.Value);

			// Stores every dialog value; the alignments are stored as list indexes, so their
			// meaning depends on the order of the Add calls in Load.
			PersistanceHelper.SaveValue("HtmlEditorTableNewDialog.RowCount", this.rowsUpDown.Value);
			PersistanceHelper.SaveValue("HtmlEditorTableNewDialog.ColCount", this.columnsUpDown.Value);
			PersistanceHelper.SaveValue("HtmlEditorTableNewDialog.Border", this.borderUpDown.Value);
			PersistanceHelper.SaveValue("HtmlEditorTableNewDialog.CellSpacing", this.cellSpacingUpDown.Value);
			PersistanceHelper.SaveValue("HtmlEditorTableNewDialog.CellPadding", this.cellPaddingUpDown.Value);
			PersistanceHelper.SaveValue("HtmlEditorTableNewDialog.HorizontalAlignmentIndex", this.horizontalAlignmentComboBox.SelectedIndex);
			PersistanceHelper.SaveValue("HtmlEditorTableNewDialog.VerticalAlignmentIndex", this.verticalAlignmentComboBox.SelectedIndex);
		}

		#endregion

		#region "Functions"

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes only the designer container here, and only when called with disposing true;
			// base.Dispose always runs afterwards.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
			columnsUpDown = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
			label2 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			rowsUpDown = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
			label1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			cellSpacingUpDown = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
			cellPaddingUpDown = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
			borderUpDown = new NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit();
			label5 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			label4 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			label3 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			verticalAlignmentComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			horizontalAlignmentComboBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit();
			label6 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			label7 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
			panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
			lineUserControl2 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
			lineUserControl1 = new NorvoFen.ExtendedControls.Core.General.LineUserControl();
			formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
			((System.ComponentModel.ISupportInitialize)columnsUpDown.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)rowsUpDown.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cellSpacingUpDown.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cellPaddingUpDown.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)borderUpDown.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)verticalAlignmentComboBox.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)horizontalAlignmentComboBox.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
			panelControl1.SuspendLayout();
			formBottomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// buttonOK
			// 
			buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonOK.Appearance.Options.UseFont = true;
			buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOK.Location = new System.Drawing.Point(123, 8);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new System.Drawing.Size(93, 28);
			buttonOK.TabIndex = 0;
			buttonOK.Text = "OK";
			buttonOK.WantDrawFocusRectangle = true;
			buttonOK.Click += buttonOK_Click;
			// 
			// buttonCancel
			// 
			buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			buttonCancel.Appearance.Options.UseFont = true;
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point(221, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(93, 28);
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Abbrechen";
			buttonCancel.WantDrawFocusRectangle = true;
			// 
			// columnsUpDown
			// 
			columnsUpDown.EditValue = new decimal(new int[] { 2, 0, 0, 0 });
			columnsUpDown.Location = new System.Drawing.Point(175, 53);
			columnsUpDown.Name = "columnsUpDown";
			columnsUpDown.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			columnsUpDown.Properties.Appearance.Options.UseFont = true;
			columnsUpDown.Properties.AutoHeight = false;
			columnsUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			columnsUpDown.Properties.IsFloatValue = false;
			columnsUpDown.Properties.Mask.EditMask = "N00";
			columnsUpDown.Properties.MaxValue = new decimal(new int[] { 200, 0, 0, 0 });
			columnsUpDown.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			columnsUpDown.Size = new System.Drawing.Size(52, 30);
			columnsUpDown.TabIndex = 3;
			// 
			// label2
			// 
			label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label2.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			label2.IsGrayed = false;
			label2.Location = new System.Drawing.Point(16, 58);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(48, 19);
			label2.TabIndex = 2;
			label2.Text = "&Spalten:";
			// 
			// rowsUpDown
			// 
			rowsUpDown.EditValue = new decimal(new int[] { 2, 0, 0, 0 });
			rowsUpDown.Location = new System.Drawing.Point(175, 16);
			rowsUpDown.Name = "rowsUpDown";
			rowsUpDown.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			rowsUpDown.Properties.Appearance.Options.UseFont = true;
			rowsUpDown.Properties.AutoHeight = false;
			rowsUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			rowsUpDown.Properties.IsFloatValue = false;
			rowsUpDown.Properties.Mask.EditMask = "N00";
			rowsUpDown.Properties.MaxValue = new decimal(new int[] { 200, 0, 0, 0 });
			rowsUpDown.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			rowsUpDown.Size = new System.Drawing.Size(52, 30);
			rowsUpDown.TabIndex = 1;
			// 
			// label1
			// 
			label1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			label1.IsGrayed = false;
			label1.Location = new System.Drawing.Point(16, 21);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(39, 19);
			label1.TabIndex = 0;
			label1.Text = "&Zeilen:";
			// 
			// cellSpacingUpDown
			// 
			cellSpacingUpDown.EditValue = new decimal(new int[] { 2, 0, 0, 0 });
			cellSpacingUpDown.Location = new System.Drawing.Point(175, 194);
			cellSpacingUpDown.Name = "cellSpacingUpDown";
			cellSpacingUpDown.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			cellSpacingUpDown.Properties.Appearance.Options.UseFont = true;
			cellSpacingUpDown.Properties.AutoHeight = false;
			cellSpacingUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			cellSpacingUpDown.Properties.IsFloatValue = false;
			cellSpacingUpDown.Properties.Mask.EditMask = "N00";
			cellSpacingUpDown.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			cellSpacingUpDown.Size = new System.Drawing.Size(52, 30);
			cellSpacingUpDown.TabIndex = 11;
			// 
			// cellPaddingUpDown
			// 
			cellPaddingUpDown.EditValue = new decimal(new int[] { 2, 0, 0, 0 });
			cellPaddingUpDown.Location = new System.Drawing.Point(175, 157);
			cellPaddingUpDown.Name = "cellPaddingUpDown";
			cellPaddingUpDown.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			cellPaddingUpDown.Properties.Appearance.Options.UseFont = true;
			cellPaddingUpDown.Properties.AutoHeight = false;
			cellPaddingUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			cellPaddingUpDown.Properties.IsFloatValue = false;
			cellPaddingUpDown.Properties.Mask.EditMask = "N00";
			cellPaddingUpDown.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			cellPaddingUpDown.Size = new System.Drawing.Size(52, 30);
			cellPaddingUpDown.TabIndex = 9;
			// 
			// borderUpDown
			// 
			borderUpDown.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
			borderUpDown.Location = new System.Drawing.Point(175, 120);
			borderUpDown.Name = "borderUpDown";
			borderUpDown.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			borderUpDown.Properties.Appearance.Options.UseFont = true;
			borderUpDown.Properties.AutoHeight = false;
			borderUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			borderUpDown.Properties.IsFloatValue = false;
			borderUpDown.Properties.Mask.EditMask = "N00";
			borderUpDown.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
			borderUpDown.Size = new System.Drawing.Size(52, 30);
			borderUpDown.TabIndex = 7;
			// 
			// label5
			// 
			label5.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label5.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			label5.IsGrayed = false;
			label5.Location = new System.Drawing.Point(16, 199);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(88, 19);
			label5.TabIndex = 10;
			label5.Text = "Zellenabstand:";
			// 
			// label4
			// 
			label4.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label4.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			label4.IsGrayed = false;
			label4.Location = new System.Drawing.Point(16, 162);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(77, 19);
			label4.TabIndex = 8;
			label4.Text = "Textabstand:";
			// 
			// label3
			// 
			label3.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label3.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			label3.IsGrayed = false;
			label3.Location = new System.Drawing.Point(16, 125);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(34, 19);
			label3.TabIndex = 6;
			label3.Text = "Rand:";
			// 
			// verticalAlignmentComboBox
			// 
			verticalAlignmentComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			verticalAlignmentComboBox.CueText = null;
			verticalAlignmentComboBox.Location = new System.Drawing.Point(175, 299);
			verticalAlignmentComboBox.Name = "verticalAlignmentComboBox";
			verticalAlignmentComboBox.Properties.AllowFocused = false;
			verticalAlignmentComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			verticalAlignmentComboBox.Properties.Appearance.Options.UseFont = true;
			verticalAlignmentComboBox.Properties.AutoHeight = false;
			verticalAlignmentComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			verticalAlignmentComboBox.Properties.DropDownRows = 20;
			verticalAlignmentComboBox.Properties.NullValuePrompt = null;
			verticalAlignmentComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			verticalAlignmentComboBox.Size = new System.Drawing.Size(137, 30);
			verticalAlignmentComboBox.TabIndex = 16;
			// 
			// horizontalAlignmentComboBox
			// 
			horizontalAlignmentComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			horizontalAlignmentComboBox.CueText = null;
			horizontalAlignmentComboBox.Location = new System.Drawing.Point(175, 262);
			horizontalAlignmentComboBox.Name = "horizontalAlignmentComboBox";
			horizontalAlignmentComboBox.Properties.AllowFocused = false;
			horizontalAlignmentComboBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			horizontalAlignmentComboBox.Properties.Appearance.Options.UseFont = true;
			horizontalAlignmentComboBox.Properties.AutoHeight = false;
			horizontalAlignmentComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			horizontalAlignmentComboBox.Properties.DropDownRows = 20;
			horizontalAlignmentComboBox.Properties.NullValuePrompt = null;
			horizontalAlignmentComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			horizontalAlignmentComboBox.Size = new System.Drawing.Size(137, 30);
			horizontalAlignmentComboBox.TabIndex = 14;
			// 
			// label6
			// 
			label6.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label6.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label6.IsGrayed = false;
			label6.Location = new System.Drawing.Point(16, 304);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(134, 19);
			label6.TabIndex = 15;
			label6.Text = "Vertikale Ausrichtung:";
			// 
			// label7
			// 
			label7.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			label7.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			label7.IsGrayed = false;
			label7.Location = new System.Drawing.Point(16, 267);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(151, 19);
			label7.TabIndex = 13;
			label7.Text = "Horizontale Ausrichtung:";
			// 
			// panelControl1
			// 
			panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			panelControl1.Appearance.Options.UseBackColor = true;
			panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl1.Controls.Add(verticalAlignmentComboBox);
			panelControl1.Controls.Add(cellSpacingUpDown);
			panelControl1.Controls.Add(horizontalAlignmentComboBox);
			panelControl1.Controls.Add(label6);
			panelControl1.Controls.Add(columnsUpDown);
			panelControl1.Controls.Add(label7);
			panelControl1.Controls.Add(cellPaddingUpDown);
			panelControl1.Controls.Add(lineUserControl2);
			panelControl1.Controls.Add(lineUserControl1);
			panelControl1.Controls.Add(borderUpDown);
			panelControl1.Controls.Add(label2);
			panelControl1.Controls.Add(label5);
			panelControl1.Controls.Add(rowsUpDown);
			panelControl1.Controls.Add(label4);
			panelControl1.Controls.Add(label1);
			panelControl1.Controls.Add(label3);
			panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			panelControl1.Location = new System.Drawing.Point(0, 0);
			panelControl1.Name = "panelControl1";
			panelControl1.Padding = new System.Windows.Forms.Padding(16);
			panelControl1.Size = new System.Drawing.Size(328, 351);
			panelControl1.TabIndex = 0;
			// 
			// lineUserControl2
			// 
			lineUserControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lineUserControl2.Location = new System.Drawing.Point(16, 241);
			lineUserControl2.Margin = new System.Windows.Forms.Padding(0);
			lineUserControl2.Name = "lineUserControl2";
			lineUserControl2.Size = new System.Drawing.Size(293, 1);
			lineUserControl2.TabIndex = 12;
			// 
			// lineUserControl1
			// 
			lineUserControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lineUserControl1.Location = new System.Drawing.Point(16, 101);
			lineUserControl1.Margin = new System.Windows.Forms.Padding(0);
			lineUserControl1.Name = "lineUserControl1";
			lineUserControl1.Size = new System.Drawing.Size(293, 1);
			lineUserControl1.TabIndex = 4;
			// 
			// formBottomPanel1
			// 
			formBottomPanel1.Controls.Add(buttonCancel);
			formBottomPanel1.Controls.Add(buttonOK);
			formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			formBottomPanel1.Location = new System.Drawing.Point(0, 351);
			formBottomPanel1.Name = "formBottomPanel1";
			formBottomPanel1.Size = new System.Drawing.Size(328, 44);
			formBottomPanel1.TabIndex = 1;
			// 
			// HtmlEditorEditTableForm
			// 
			AcceptButton = buttonOK;
			Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			ClientSize = new System.Drawing.Size(328, 395);
			Controls.Add(panelControl1);
			Controls.Add(formBottomPanel1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "HtmlEditorEditTableForm";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Tabelle bearbeiten";
			FormClosed += HtmlEditorTableNewForm_FormClosed;
			Load += HtmlEditorTableNewForm_Load;
			((System.ComponentModel.ISupportInitialize)columnsUpDown.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)rowsUpDown.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cellSpacingUpDown.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cellPaddingUpDown.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)borderUpDown.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)verticalAlignmentComboBox.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)horizontalAlignmentComboBox.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
			panelControl1.ResumeLayout(false);
			panelControl1.PerformLayout();
			formBottomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
		private System.ComponentModel.IContainer components;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label2;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label5;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label4;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label3;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label6;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl label7;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit verticalAlignmentComboBox;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit.MyComboBoxEdit horizontalAlignmentComboBox;
		/// <summary>
		/// The designer range is 1 to 200 with no decimals; Load raises the minimum to the table's
		/// current column count.
		/// </summary>
		private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit columnsUpDown;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit rowsUpDown;
		/// <summary>
		/// Cell spacing, padding and border spinners keep the default minimum and allow values up
		/// to 100.
		/// </summary>
		private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit cellSpacingUpDown;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit cellPaddingUpDown;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit.MySpinEdit borderUpDown;
		private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl2;
        private NorvoFen.ExtendedControls.Core.General.LineUserControl lineUserControl1;

		#endregion

		#endregion
	}
}
