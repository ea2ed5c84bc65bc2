/*
 * Edits one password element through a modal dialog. Load copies the element's Name, Width,
 * Height, DefaultValue and IsRequired into the controls, every control change re-runs UpdateUI,
 * and OK writes the controls back and validates. The OK button carries DialogResult.OK, so a
 * passing Validate closes the dialog, while a ValidationException keeps it open.
 */
using System;
using System.Windows.Forms;

using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.RuntimeBase.Code.App;

#pragma warning disable 108

namespace NorvoFen.Main.UI.Assets.Forms
{
	public class FormElementEditPasswordTextForm : FormElementEditFormBase
	{

		public FormElementEditPasswordTextForm()
		{
			InitializeComponent();
		}

		public bool IsNew { get; set; }

		private void FormElementEditPasswordTextForm_Load(object sender, EventArgs e)
		{
			PersistanceHelper.RestoreState(this);
			CenterToParent();

			nameTextBox.Text = Element.Name;
			widthTextBox.Value = Element.Width;
			// The max-length spinner is loaded from Element.Height and is written back to Height
			// on OK.
			maxLengthTextBox.Value = Element.Height;
			defaultTextBox.Text = Element.DefaultValue;
			inputRequiredCheckBox.Checked = Element.IsRequired;

			// Filling the controls above fires their change handlers only when a value differs, so
			// this call also covers values that did not change.
			UpdateUI();
		}

		private void nameTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void widthTextBox_ValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void maxLengthTextBox_ValueChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void defaultTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void inputRequiredCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				// Element is overwritten field by field before Validate runs, so a failed
				// validation still leaves the new values on it.
				Element.Name = nameTextBox.Text;
				// Both spinners are capped at 1000, so this conversion to int cannot overflow.
				Element.Width = Convert.ToInt32(widthTextBox.Value);
				Element.Height = Convert.ToInt32(maxLengthTextBox.Value);
				Element.DefaultValue = defaultTextBox.Text;
				Element.IsRequired = inputRequiredCheckBox.Checked;
				Element.Validate();
			}
			catch (ValidationException)
			{
				// None cancels the close that the button's DialogResult would cause, and the
				// exception still propagates.
				DialogResult = DialogResult.None;
				throw;
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			ExecuteHelp();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both NumericUpDown controls get a Maximum of 1000; AcceptButton and CancelButton map
		/// Enter and Escape to OK and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormElementEditPasswordTextForm));
			buttonOK = new System.Windows.Forms.Button();
			buttonCancel = new System.Windows.Forms.Button();
			buttonHelp = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			groupBox1 = new System.Windows.Forms.GroupBox();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			label5 = new System.Windows.Forms.Label();
			nameTextBox = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			widthTextBox = new System.Windows.Forms.NumericUpDown();
			maxLengthTextBox = new System.Windows.Forms.NumericUpDown();
			inputRequiredCheckBox = new System.Windows.Forms.CheckBox();
			defaultTextBox = new System.Windows.Forms.TextBox();
			label4 = new System.Windows.Forms.Label();
			maxLengthLabel = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(widthTextBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(maxLengthTextBox)).BeginInit();
			SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(buttonOK, "buttonOK");
			buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOK.Name = "buttonOK";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += new System.EventHandler(buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Name = "buttonCancel";
			buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonHelp
			// 
			resources.ApplyResources(buttonHelp, "buttonHelp");
			buttonHelp.Name = "buttonHelp";
			buttonHelp.UseVisualStyleBackColor = true;
			buttonHelp.Click += new System.EventHandler(buttonHelp_Click);
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// groupBox1
			// 
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(pictureBox1);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(nameTextBox);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(widthTextBox);
			groupBox1.Controls.Add(maxLengthTextBox);
			groupBox1.Controls.Add(inputRequiredCheckBox);
			groupBox1.Controls.Add(defaultTextBox);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(maxLengthLabel);
			groupBox1.Controls.Add(label2);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// pictureBox1
			// 
			resources.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			// 
			// nameTextBox
			// 
			resources.ApplyResources(nameTextBox, "nameTextBox");
			nameTextBox.Name = "nameTextBox";
			nameTextBox.TextChanged += new System.EventHandler(nameTextBox_TextChanged);
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// widthTextBox
			// 
			resources.ApplyResources(widthTextBox, "widthTextBox");
			widthTextBox.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			widthTextBox.Name = "widthTextBox";
			widthTextBox.ValueChanged += new System.EventHandler(widthTextBox_ValueChanged);
			// 
			// maxLengthTextBox
			// 
			resources.ApplyResources(maxLengthTextBox, "maxLengthTextBox");
			maxLengthTextBox.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			maxLengthTextBox.Name = "maxLengthTextBox";
			maxLengthTextBox.ValueChanged += new System.EventHandler(maxLengthTextBox_ValueChanged);
			// 
			// inputRequiredCheckBox
			// 
			resources.ApplyResources(inputRequiredCheckBox, "inputRequiredCheckBox");
			inputRequiredCheckBox.Name = "inputRequiredCheckBox";
			inputRequiredCheckBox.UseVisualStyleBackColor = true;
			inputRequiredCheckBox.CheckedChanged += new System.EventHandler(inputRequiredCheckBox_CheckedChanged);
			// 
			// defaultTextBox
			// 
			resources.ApplyResources(defaultTextBox, "defaultTextBox");
			defaultTextBox.Name = "defaultTextBox";
			defaultTextBox.TextChanged += new System.EventHandler(defaultTextBox_TextChanged);
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// maxLengthLabel
			// 
			resources.ApplyResources(maxLengthLabel, "maxLengthLabel");
			maxLengthLabel.Name = "maxLengthLabel";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// supportOptionsControl
			// 
			resources.ApplyResources(supportOptionsControl, "supportOptionsControl");
			supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
			supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
			supportOptionsControl.Name = "supportOptionsControl";
			supportOptionsControl.TabStop = false;
			// 
			// FormElementEditPasswordTextForm
			// 
			AcceptButton = buttonOK;
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			CancelButton = buttonCancel;
			resources.ApplyResources(this, "$this");
			Controls.Add(supportOptionsControl);
			Controls.Add(groupBox1);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			Controls.Add(buttonHelp);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormElementEditPasswordTextForm";
			ShowInTaskbar = false;
			Load += new System.EventHandler(FormElementEditPasswordTextForm_Load);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(widthTextBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(maxLengthTextBox)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.NumericUpDown widthTextBox;
		private System.Windows.Forms.NumericUpDown maxLengthTextBox;
		private System.Windows.Forms.CheckBox inputRequiredCheckBox;
		private System.Windows.Forms.TextBox defaultTextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label maxLengthLabel;
		private System.Windows.Forms.Label label2;
		private NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox1;
	}
}
