using Zeta.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.Main.UI.Assets.Texts
{
	partial class AssetManagementTextsForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetManagementTextsForm));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonEditAlbum = new System.Windows.Forms.Button();
			this.albumComboBox = new Zeta.EnterpriseLibrary.Windows.Controls.ExtendedComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textsGroupBox = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.previewTextBox = new System.Windows.Forms.TextBox();
			this.buttonDeleteText = new System.Windows.Forms.Button();
			this.buttonEditText = new System.Windows.Forms.Button();
			this.buttonNewText = new System.Windows.Forms.Button();
			this.textListView = new Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
			this.textsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleDescription = null;
			this.buttonOK.AccessibleName = null;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.BackgroundImage = null;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Font = null;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.AccessibleDescription = null;
			this.buttonHelp.AccessibleName = null;
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.BackgroundImage = null;
			this.buttonHelp.Font = null;
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonEditAlbum
			// 
			this.buttonEditAlbum.AccessibleDescription = null;
			this.buttonEditAlbum.AccessibleName = null;
			resources.ApplyResources(this.buttonEditAlbum, "buttonEditAlbum");
			this.buttonEditAlbum.BackgroundImage = null;
			this.buttonEditAlbum.Font = null;
			this.buttonEditAlbum.Name = "buttonEditAlbum";
			this.buttonEditAlbum.UseVisualStyleBackColor = true;
			this.buttonEditAlbum.Click += new System.EventHandler(this.buttonEditAlbum_Click);
			// 
			// albumComboBox
			// 
			this.albumComboBox.AccessibleDescription = null;
			this.albumComboBox.AccessibleName = null;
			resources.ApplyResources(this.albumComboBox, "albumComboBox");
			this.albumComboBox.BackgroundImage = null;
			this.albumComboBox.ControlValue = "";
			this.albumComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.albumComboBox.Font = null;
			this.albumComboBox.FormattingEnabled = true;
			this.albumComboBox.Name = "albumComboBox";
			this.albumComboBox.SelectedIndexChanged += new System.EventHandler(this.albumComboBox_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// textsGroupBox
			// 
			this.textsGroupBox.AccessibleDescription = null;
			this.textsGroupBox.AccessibleName = null;
			resources.ApplyResources(this.textsGroupBox, "textsGroupBox");
			this.textsGroupBox.BackgroundImage = null;
			this.textsGroupBox.Controls.Add(this.pictureBox1);
			this.textsGroupBox.Controls.Add(this.label2);
			this.textsGroupBox.Controls.Add(this.previewTextBox);
			this.textsGroupBox.Controls.Add(this.buttonDeleteText);
			this.textsGroupBox.Controls.Add(this.buttonEditText);
			this.textsGroupBox.Controls.Add(this.buttonNewText);
			this.textsGroupBox.Controls.Add(this.textListView);
			this.textsGroupBox.Font = null;
			this.textsGroupBox.Name = "textsGroupBox";
			this.textsGroupBox.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.Font = null;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// previewTextBox
			// 
			this.previewTextBox.AccessibleDescription = null;
			this.previewTextBox.AccessibleName = null;
			resources.ApplyResources(this.previewTextBox, "previewTextBox");
			this.previewTextBox.BackgroundImage = null;
			this.previewTextBox.Font = null;
			this.previewTextBox.Name = "previewTextBox";
			this.previewTextBox.ReadOnly = true;
			this.previewTextBox.TabStop = false;
			// 
			// buttonDeleteText
			// 
			this.buttonDeleteText.AccessibleDescription = null;
			this.buttonDeleteText.AccessibleName = null;
			resources.ApplyResources(this.buttonDeleteText, "buttonDeleteText");
			this.buttonDeleteText.BackgroundImage = null;
			this.buttonDeleteText.Font = null;
			this.buttonDeleteText.Name = "buttonDeleteText";
			this.buttonDeleteText.UseVisualStyleBackColor = true;
			this.buttonDeleteText.Click += new System.EventHandler(this.buttonDeleteText_Click);
			// 
			// buttonEditText
			// 
			this.buttonEditText.AccessibleDescription = null;
			this.buttonEditText.AccessibleName = null;
			resources.ApplyResources(this.buttonEditText, "buttonEditText");
			this.buttonEditText.BackgroundImage = null;
			this.buttonEditText.Font = null;
			this.buttonEditText.Name = "buttonEditText";
			this.buttonEditText.UseVisualStyleBackColor = true;
			this.buttonEditText.Click += new System.EventHandler(this.buttonEditText_Click);
			// 
			// buttonNewText
			// 
			this.buttonNewText.AccessibleDescription = null;
			this.buttonNewText.AccessibleName = null;
			resources.ApplyResources(this.buttonNewText, "buttonNewText");
			this.buttonNewText.BackgroundImage = null;
			this.buttonNewText.Font = null;
			this.buttonNewText.Name = "buttonNewText";
			this.buttonNewText.UseVisualStyleBackColor = true;
			this.buttonNewText.Click += new System.EventHandler(this.buttonNewText_Click);
			// 
			// textListView
			// 
			this.textListView.AccessibleDescription = null;
			this.textListView.AccessibleName = null;
			resources.ApplyResources(this.textListView, "textListView");
			this.textListView.AutoCheckSelected = true;
			this.textListView.BackgroundImage = null;
			this.textListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.textListView.ColumnTypes = null;
			this.textListView.Font = null;
			this.textListView.FullRowSelect = true;
			this.textListView.HideSelection = false;
			this.textListView.MultiSelect = false;
			this.textListView.Name = "textListView";
			this.textListView.ShowItemToolTips = true;
			this.textListView.SmallImageList = this.imageList1;
			this.textListView.UseCompatibleStateImageBehavior = false;
			this.textListView.UseTriStateCheckBoxes = false;
			this.textListView.View = System.Windows.Forms.View.Details;
			this.textListView.SelectedIndexChanged += new System.EventHandler(this.textListView_SelectedIndexChanged);
			this.textListView.DoubleClick += new System.EventHandler(this.textListView_DoubleClick);
			this.textListView.SizeChanged += new System.EventHandler(this.textListView_SizeChanged);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "text");
			// 
			// supportOptionsControl
			// 
			this.supportOptionsControl.AccessibleDescription = null;
			this.supportOptionsControl.AccessibleName = null;
			resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
			this.supportOptionsControl.BackgroundImage = null;
			this.supportOptionsControl.Font = null;
			this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
			this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
			this.supportOptionsControl.Name = "supportOptionsControl";
			this.supportOptionsControl.TabStop = false;
			// 
			// AssetManagementTextsForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = null;
			this.CancelButton = this.buttonOK;
			this.Controls.Add(this.supportOptionsControl);
			this.Controls.Add(this.textsGroupBox);
			this.Controls.Add(this.buttonEditAlbum);
			this.Controls.Add(this.albumComboBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonHelp);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AssetManagementTextsForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.AssetManagementTextsForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AssetManagementTextsForm_FormClosing);
			this.textsGroupBox.ResumeLayout(false);
			this.textsGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonEditAlbum;
		private Zeta.EnterpriseLibrary.Windows.Controls.ExtendedComboBox albumComboBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox textsGroupBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox previewTextBox;
		private System.Windows.Forms.Button buttonDeleteText;
		private System.Windows.Forms.Button buttonEditText;
		private System.Windows.Forms.Button buttonNewText;
		private Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl textListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ImageList imageList1;
		private NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
	}
}
