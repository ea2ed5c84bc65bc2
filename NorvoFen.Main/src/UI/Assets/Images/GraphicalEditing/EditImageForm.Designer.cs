namespace NorvoFen.Main.UI.Assets.Images.GraphicalEditing
{
	partial class EditImageForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditImageForm));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.PicturePanel = new System.Windows.Forms.Panel();
			this.PictureBox = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.supportOptionsControl = new NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl();
			this.CmdHelp = new System.Windows.Forms.Button();
			this.CmdOK = new System.Windows.Forms.Button();
			this.CmdCancel = new System.Windows.Forms.Button();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.undoToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.resizeToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.resizeSmallToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.resizeNormalToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.resizeLargeToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.rotateClockwiseToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.rotateAnticlockwiseToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.flipHorizontallyToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.flipVerticallyToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.increaseContrastToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.decreaseContrastToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.increaseBrightnessToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.decreaseBrightnessToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.cropToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.grayscaleToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.resetImageToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.zoomInToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.zoom100PercentToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.zoomOutToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.undoLastOperationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.rotate90ClockwiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rotate90AnticlockwiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.flipHorizontallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.flipVerticallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.resizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resizeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.small320x200ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.normal640x480ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.large800x600ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.veryLarge1024x768ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.increaseContrastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.decreaseContrastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.increaseBrightnessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.decreaseBrightnessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.sharpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.smoothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.cropToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cancelCroppingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.grayscaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addShadowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.resetImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoominToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.zoom100ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StatusBar = new System.Windows.Forms.StatusStrip();
			this.MainStatusBarPanel = new System.Windows.Forms.ToolStripStatusLabel();
			this.ImageStatusBarPanel = new System.Windows.Forms.ToolStripStatusLabel();
			this.ZoomFactorStatusPanel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.PicturePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox)).BeginInit();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.StatusBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.PicturePanel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// PicturePanel
			// 
			resources.ApplyResources(this.PicturePanel, "PicturePanel");
			this.PicturePanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.PicturePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PicturePanel.Controls.Add(this.PictureBox);
			this.PicturePanel.Name = "PicturePanel";
			this.PicturePanel.SizeChanged += new System.EventHandler(this.PicturePanel_SizeChanged);
			// 
			// PictureBox
			// 
			this.PictureBox.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			resources.ApplyResources(this.PictureBox, "PictureBox");
			this.PictureBox.Name = "PictureBox";
			this.PictureBox.TabStop = false;
			this.PictureBox.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
			this.PictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseMove);
			this.PictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
			this.PictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.supportOptionsControl);
			this.panel1.Controls.Add(this.CmdHelp);
			this.panel1.Controls.Add(this.CmdOK);
			this.panel1.Controls.Add(this.CmdCancel);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// supportOptionsControl
			// 
			resources.ApplyResources(this.supportOptionsControl, "supportOptionsControl");
			this.supportOptionsControl.MaximumSize = new System.Drawing.Size(142, 17);
			this.supportOptionsControl.MinimumSize = new System.Drawing.Size(142, 17);
			this.supportOptionsControl.Name = "supportOptionsControl";
			this.supportOptionsControl.TabStop = false;
			// 
			// CmdHelp
			// 
			resources.ApplyResources(this.CmdHelp, "CmdHelp");
			this.CmdHelp.Name = "CmdHelp";
			this.CmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
			// 
			// CmdOK
			// 
			resources.ApplyResources(this.CmdOK, "CmdOK");
			this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// CmdCancel
			// 
			resources.ApplyResources(this.CmdCancel, "CmdCancel");
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Name = "CmdCancel";
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.undoToolStripButton,
				this.toolStripSeparator1,
				this.resizeToolStripButton,
				this.resizeSmallToolStripButton,
				this.resizeNormalToolStripButton,
				this.resizeLargeToolStripButton,
				this.toolStripSeparator12,
				this.rotateClockwiseToolStripButton,
				this.rotateAnticlockwiseToolStripButton,
				this.toolStripSeparator13,
				this.flipHorizontallyToolStripButton,
				this.flipVerticallyToolStripButton,
				this.toolStripSeparator14,
				this.increaseContrastToolStripButton,
				this.decreaseContrastToolStripButton,
				this.increaseBrightnessToolStripButton,
				this.decreaseBrightnessToolStripButton,
				this.toolStripSeparator15,
				this.cropToolStripButton,
				this.grayscaleToolStripButton,
				this.toolStripSeparator16,
				this.resetImageToolStripButton,
				this.toolStripSeparator17,
				this.zoomInToolStripButton,
				this.zoom100PercentToolStripButton,
				this.zoomOutToolStripButton});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// undoToolStripButton
			// 
			this.undoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.undoToolStripButton, "undoToolStripButton");
			this.undoToolStripButton.Name = "undoToolStripButton";
			this.undoToolStripButton.Click += new System.EventHandler(this.undoLastOperationToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// resizeToolStripButton
			// 
			this.resizeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.resizeToolStripButton, "resizeToolStripButton");
			this.resizeToolStripButton.Name = "resizeToolStripButton";
			this.resizeToolStripButton.Click += new System.EventHandler(this.resizeToolStripMenuItem1_Click);
			// 
			// resizeSmallToolStripButton
			// 
			this.resizeSmallToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.resizeSmallToolStripButton, "resizeSmallToolStripButton");
			this.resizeSmallToolStripButton.Name = "resizeSmallToolStripButton";
			this.resizeSmallToolStripButton.Click += new System.EventHandler(this.small320x200ToolStripMenuItem_Click);
			// 
			// resizeNormalToolStripButton
			// 
			this.resizeNormalToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.resizeNormalToolStripButton, "resizeNormalToolStripButton");
			this.resizeNormalToolStripButton.Name = "resizeNormalToolStripButton";
			this.resizeNormalToolStripButton.Click += new System.EventHandler(this.normal640x480ToolStripMenuItem_Click);
			// 
			// resizeLargeToolStripButton
			// 
			this.resizeLargeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.resizeLargeToolStripButton, "resizeLargeToolStripButton");
			this.resizeLargeToolStripButton.Name = "resizeLargeToolStripButton";
			this.resizeLargeToolStripButton.Click += new System.EventHandler(this.large800x600ToolStripMenuItem_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
			// 
			// rotateClockwiseToolStripButton
			// 
			this.rotateClockwiseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.rotateClockwiseToolStripButton, "rotateClockwiseToolStripButton");
			this.rotateClockwiseToolStripButton.Name = "rotateClockwiseToolStripButton";
			this.rotateClockwiseToolStripButton.Click += new System.EventHandler(this.rotate90ClockwiseToolStripMenuItem_Click);
			// 
			// rotateAnticlockwiseToolStripButton
			// 
			this.rotateAnticlockwiseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.rotateAnticlockwiseToolStripButton, "rotateAnticlockwiseToolStripButton");
			this.rotateAnticlockwiseToolStripButton.Name = "rotateAnticlockwiseToolStripButton";
			this.rotateAnticlockwiseToolStripButton.Click += new System.EventHandler(this.rotate90AnticlockwiseToolStripMenuItem_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
			// 
			// flipHorizontallyToolStripButton
			// 
			this.flipHorizontallyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.flipHorizontallyToolStripButton, "flipHorizontallyToolStripButton");
			this.flipHorizontallyToolStripButton.Name = "flipHorizontallyToolStripButton";
			this.flipHorizontallyToolStripButton.Click += new System.EventHandler(this.flipHorizontallyToolStripMenuItem_Click);
			// 
			// flipVerticallyToolStripButton
			// 
			this.flipVerticallyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.flipVerticallyToolStripButton, "flipVerticallyToolStripButton");
			this.flipVerticallyToolStripButton.Name = "flipVerticallyToolStripButton";
			this.flipVerticallyToolStripButton.Click += new System.EventHandler(this.flipVerticallyToolStripMenuItem_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
			// 
			// increaseContrastToolStripButton
			// 
			this.increaseContrastToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.increaseContrastToolStripButton, "increaseContrastToolStripButton");
			this.increaseContrastToolStripButton.Name = "increaseContrastToolStripButton";
			this.increaseContrastToolStripButton.Click += new System.EventHandler(this.increaseContrastToolStripMenuItem_Click);
			// 
			// decreaseContrastToolStripButton
			// 
			this.decreaseContrastToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.decreaseContrastToolStripButton, "decreaseContrastToolStripButton");
			this.decreaseContrastToolStripButton.Name = "decreaseContrastToolStripButton";
			this.decreaseContrastToolStripButton.Click += new System.EventHandler(this.decreaseContrastToolStripMenuItem_Click);
			// 
			// increaseBrightnessToolStripButton
			// 
			this.increaseBrightnessToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.increaseBrightnessToolStripButton, "increaseBrightnessToolStripButton");
			this.increaseBrightnessToolStripButton.Name = "increaseBrightnessToolStripButton";
			this.increaseBrightnessToolStripButton.Click += new System.EventHandler(this.increaseBrightnessToolStripMenuItem_Click);
			// 
			// decreaseBrightnessToolStripButton
			// 
			this.decreaseBrightnessToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.decreaseBrightnessToolStripButton, "decreaseBrightnessToolStripButton");
			this.decreaseBrightnessToolStripButton.Name = "decreaseBrightnessToolStripButton";
			this.decreaseBrightnessToolStripButton.Click += new System.EventHandler(this.decreaseBrightnessToolStripMenuItem_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
			// 
			// cropToolStripButton
			// 
			this.cropToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.cropToolStripButton, "cropToolStripButton");
			this.cropToolStripButton.Name = "cropToolStripButton";
			this.cropToolStripButton.Click += new System.EventHandler(this.cropToolStripMenuItem_Click);
			// 
			// grayscaleToolStripButton
			// 
			this.grayscaleToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.grayscaleToolStripButton, "grayscaleToolStripButton");
			this.grayscaleToolStripButton.Name = "grayscaleToolStripButton";
			this.grayscaleToolStripButton.Click += new System.EventHandler(this.grayscaleToolStripMenuItem_Click);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
			// 
			// resetImageToolStripButton
			// 
			this.resetImageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.resetImageToolStripButton, "resetImageToolStripButton");
			this.resetImageToolStripButton.Name = "resetImageToolStripButton";
			this.resetImageToolStripButton.Click += new System.EventHandler(this.resetImageToolStripMenuItem_Click);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
			// 
			// zoomInToolStripButton
			// 
			this.zoomInToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.zoomInToolStripButton, "zoomInToolStripButton");
			this.zoomInToolStripButton.Name = "zoomInToolStripButton";
			this.zoomInToolStripButton.Click += new System.EventHandler(this.zoominToolStripMenuItem_Click);
			// 
			// zoom100PercentToolStripButton
			// 
			this.zoom100PercentToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.zoom100PercentToolStripButton, "zoom100PercentToolStripButton");
			this.zoom100PercentToolStripButton.Name = "zoom100PercentToolStripButton";
			this.zoom100PercentToolStripButton.Click += new System.EventHandler(this.zoom100ToolStripMenuItem_Click);
			// 
			// zoomOutToolStripButton
			// 
			this.zoomOutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.zoomOutToolStripButton, "zoomOutToolStripButton");
			this.zoomOutToolStripButton.Name = "zoomOutToolStripButton";
			this.zoomOutToolStripButton.Click += new System.EventHandler(this.zoomoutToolStripMenuItem_Click);
			// 
			// menuStrip1
			// 
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.imageToolStripMenuItem,
				this.viewToolStripMenuItem});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// imageToolStripMenuItem
			// 
			this.imageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.undoLastOperationToolStripMenuItem,
				this.toolStripSeparator3,
				this.rotate90ClockwiseToolStripMenuItem,
				this.rotate90AnticlockwiseToolStripMenuItem,
				this.toolStripSeparator4,
				this.flipHorizontallyToolStripMenuItem,
				this.flipVerticallyToolStripMenuItem,
				this.toolStripSeparator5,
				this.resizeToolStripMenuItem,
				this.toolStripSeparator7,
				this.increaseContrastToolStripMenuItem,
				this.decreaseContrastToolStripMenuItem,
				this.increaseBrightnessToolStripMenuItem,
				this.decreaseBrightnessToolStripMenuItem,
				this.toolStripSeparator8,
				this.sharpenToolStripMenuItem,
				this.smoothToolStripMenuItem,
				this.toolStripSeparator9,
				this.cropToolStripMenuItem,
				this.cancelCroppingToolStripMenuItem,
				this.toolStripSeparator10,
				this.grayscaleToolStripMenuItem,
				this.addShadowToolStripMenuItem,
				this.toolStripSeparator11,
				this.resetImageToolStripMenuItem});
			this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
			resources.ApplyResources(this.imageToolStripMenuItem, "imageToolStripMenuItem");
			// 
			// undoLastOperationToolStripMenuItem
			// 
			resources.ApplyResources(this.undoLastOperationToolStripMenuItem, "undoLastOperationToolStripMenuItem");
			this.undoLastOperationToolStripMenuItem.Name = "undoLastOperationToolStripMenuItem";
			this.undoLastOperationToolStripMenuItem.Click += new System.EventHandler(this.undoLastOperationToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// rotate90ClockwiseToolStripMenuItem
			// 
			resources.ApplyResources(this.rotate90ClockwiseToolStripMenuItem, "rotate90ClockwiseToolStripMenuItem");
			this.rotate90ClockwiseToolStripMenuItem.Name = "rotate90ClockwiseToolStripMenuItem";
			this.rotate90ClockwiseToolStripMenuItem.Click += new System.EventHandler(this.rotate90ClockwiseToolStripMenuItem_Click);
			// 
			// rotate90AnticlockwiseToolStripMenuItem
			// 
			resources.ApplyResources(this.rotate90AnticlockwiseToolStripMenuItem, "rotate90AnticlockwiseToolStripMenuItem");
			this.rotate90AnticlockwiseToolStripMenuItem.Name = "rotate90AnticlockwiseToolStripMenuItem";
			this.rotate90AnticlockwiseToolStripMenuItem.Click += new System.EventHandler(this.rotate90AnticlockwiseToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// flipHorizontallyToolStripMenuItem
			// 
			resources.ApplyResources(this.flipHorizontallyToolStripMenuItem, "flipHorizontallyToolStripMenuItem");
			this.flipHorizontallyToolStripMenuItem.Name = "flipHorizontallyToolStripMenuItem";
			this.flipHorizontallyToolStripMenuItem.Click += new System.EventHandler(this.flipHorizontallyToolStripMenuItem_Click);
			// 
			// flipVerticallyToolStripMenuItem
			// 
			resources.ApplyResources(this.flipVerticallyToolStripMenuItem, "flipVerticallyToolStripMenuItem");
			this.flipVerticallyToolStripMenuItem.Name = "flipVerticallyToolStripMenuItem";
			this.flipVerticallyToolStripMenuItem.Click += new System.EventHandler(this.flipVerticallyToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// resizeToolStripMenuItem
			// 
			this.resizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.resizeToolStripMenuItem1,
				this.toolStripSeparator6,
				this.small320x200ToolStripMenuItem,
				this.normal640x480ToolStripMenuItem,
				this.large800x600ToolStripMenuItem,
				this.veryLarge1024x768ToolStripMenuItem});
			this.resizeToolStripMenuItem.Name = "resizeToolStripMenuItem";
			resources.ApplyResources(this.resizeToolStripMenuItem, "resizeToolStripMenuItem");
			// 
			// resizeToolStripMenuItem1
			// 
			resources.ApplyResources(this.resizeToolStripMenuItem1, "resizeToolStripMenuItem1");
			this.resizeToolStripMenuItem1.Name = "resizeToolStripMenuItem1";
			this.resizeToolStripMenuItem1.Click += new System.EventHandler(this.resizeToolStripMenuItem1_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// small320x200ToolStripMenuItem
			// 
			resources.ApplyResources(this.small320x200ToolStripMenuItem, "small320x200ToolStripMenuItem");
			this.small320x200ToolStripMenuItem.Name = "small320x200ToolStripMenuItem";
			this.small320x200ToolStripMenuItem.Click += new System.EventHandler(this.small320x200ToolStripMenuItem_Click);
			// 
			// normal640x480ToolStripMenuItem
			// 
			resources.ApplyResources(this.normal640x480ToolStripMenuItem, "normal640x480ToolStripMenuItem");
			this.normal640x480ToolStripMenuItem.Name = "normal640x480ToolStripMenuItem";
			this.normal640x480ToolStripMenuItem.Click += new System.EventHandler(this.normal640x480ToolStripMenuItem_Click);
			// 
			// large800x600ToolStripMenuItem
			// 
			resources.ApplyResources(this.large800x600ToolStripMenuItem, "large800x600ToolStripMenuItem");
			this.large800x600ToolStripMenuItem.Name = "large800x600ToolStripMenuItem";
			this.large800x600ToolStripMenuItem.Click += new System.EventHandler(this.large800x600ToolStripMenuItem_Click);
			// 
			// veryLarge1024x768ToolStripMenuItem
			// 
			this.veryLarge1024x768ToolStripMenuItem.Name = "veryLarge1024x768ToolStripMenuItem";
			resources.ApplyResources(this.veryLarge1024x768ToolStripMenuItem, "veryLarge1024x768ToolStripMenuItem");
			this.veryLarge1024x768ToolStripMenuItem.Click += new System.EventHandler(this.veryLarge1024x768ToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// increaseContrastToolStripMenuItem
			// 
			resources.ApplyResources(this.increaseContrastToolStripMenuItem, "increaseContrastToolStripMenuItem");
			this.increaseContrastToolStripMenuItem.Name = "increaseContrastToolStripMenuItem";
			this.increaseContrastToolStripMenuItem.Click += new System.EventHandler(this.increaseContrastToolStripMenuItem_Click);
			// 
			// decreaseContrastToolStripMenuItem
			// 
			resources.ApplyResources(this.decreaseContrastToolStripMenuItem, "decreaseContrastToolStripMenuItem");
			this.decreaseContrastToolStripMenuItem.Name = "decreaseContrastToolStripMenuItem";
			this.decreaseContrastToolStripMenuItem.Click += new System.EventHandler(this.decreaseContrastToolStripMenuItem_Click);
			// 
			// increaseBrightnessToolStripMenuItem
			// 
			resources.ApplyResources(this.increaseBrightnessToolStripMenuItem, "increaseBrightnessToolStripMenuItem");
			this.increaseBrightnessToolStripMenuItem.Name = "increaseBrightnessToolStripMenuItem";
			this.increaseBrightnessToolStripMenuItem.Click += new System.EventHandler(this.increaseBrightnessToolStripMenuItem_Click);
			// 
			// decreaseBrightnessToolStripMenuItem
			// 
			resources.ApplyResources(this.decreaseBrightnessToolStripMenuItem, "decreaseBrightnessToolStripMenuItem");
			this.decreaseBrightnessToolStripMenuItem.Name = "decreaseBrightnessToolStripMenuItem";
			this.decreaseBrightnessToolStripMenuItem.Click += new System.EventHandler(this.decreaseBrightnessToolStripMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// sharpenToolStripMenuItem
			// 
			this.sharpenToolStripMenuItem.Name = "sharpenToolStripMenuItem";
			resources.ApplyResources(this.sharpenToolStripMenuItem, "sharpenToolStripMenuItem");
			this.sharpenToolStripMenuItem.Click += new System.EventHandler(this.sharpenToolStripMenuItem_Click);
			// 
			// smoothToolStripMenuItem
			// 
			this.smoothToolStripMenuItem.Name = "smoothToolStripMenuItem";
			resources.ApplyResources(this.smoothToolStripMenuItem, "smoothToolStripMenuItem");
			this.smoothToolStripMenuItem.Click += new System.EventHandler(this.smoothToolStripMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			// 
			// cropToolStripMenuItem
			// 
			resources.ApplyResources(this.cropToolStripMenuItem, "cropToolStripMenuItem");
			this.cropToolStripMenuItem.Name = "cropToolStripMenuItem";
			this.cropToolStripMenuItem.Click += new System.EventHandler(this.cropToolStripMenuItem_Click);
			// 
			// cancelCroppingToolStripMenuItem
			// 
			this.cancelCroppingToolStripMenuItem.Name = "cancelCroppingToolStripMenuItem";
			resources.ApplyResources(this.cancelCroppingToolStripMenuItem, "cancelCroppingToolStripMenuItem");
			this.cancelCroppingToolStripMenuItem.Click += new System.EventHandler(this.cancelCroppingToolStripMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			// 
			// grayscaleToolStripMenuItem
			// 
			resources.ApplyResources(this.grayscaleToolStripMenuItem, "grayscaleToolStripMenuItem");
			this.grayscaleToolStripMenuItem.Name = "grayscaleToolStripMenuItem";
			this.grayscaleToolStripMenuItem.Click += new System.EventHandler(this.grayscaleToolStripMenuItem_Click);
			// 
			// addShadowToolStripMenuItem
			// 
			this.addShadowToolStripMenuItem.Name = "addShadowToolStripMenuItem";
			resources.ApplyResources(this.addShadowToolStripMenuItem, "addShadowToolStripMenuItem");
			this.addShadowToolStripMenuItem.Click += new System.EventHandler(this.addShadowToolStripMenuItem_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			// 
			// resetImageToolStripMenuItem
			// 
			resources.ApplyResources(this.resetImageToolStripMenuItem, "resetImageToolStripMenuItem");
			this.resetImageToolStripMenuItem.Name = "resetImageToolStripMenuItem";
			this.resetImageToolStripMenuItem.Click += new System.EventHandler(this.resetImageToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.zoominToolStripMenuItem,
				this.zoomoutToolStripMenuItem,
				this.toolStripSeparator2,
				this.zoom100ToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
			// 
			// zoominToolStripMenuItem
			// 
			resources.ApplyResources(this.zoominToolStripMenuItem, "zoominToolStripMenuItem");
			this.zoominToolStripMenuItem.Name = "zoominToolStripMenuItem";
			this.zoominToolStripMenuItem.Click += new System.EventHandler(this.zoominToolStripMenuItem_Click);
			// 
			// zoomoutToolStripMenuItem
			// 
			resources.ApplyResources(this.zoomoutToolStripMenuItem, "zoomoutToolStripMenuItem");
			this.zoomoutToolStripMenuItem.Name = "zoomoutToolStripMenuItem";
			this.zoomoutToolStripMenuItem.Click += new System.EventHandler(this.zoomoutToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// zoom100ToolStripMenuItem
			// 
			resources.ApplyResources(this.zoom100ToolStripMenuItem, "zoom100ToolStripMenuItem");
			this.zoom100ToolStripMenuItem.Name = "zoom100ToolStripMenuItem";
			this.zoom100ToolStripMenuItem.Click += new System.EventHandler(this.zoom100ToolStripMenuItem_Click);
			// 
			// StatusBar
			// 
			resources.ApplyResources(this.StatusBar, "StatusBar");
			this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.MainStatusBarPanel,
				this.ImageStatusBarPanel,
				this.ZoomFactorStatusPanel});
			this.StatusBar.Name = "StatusBar";
			// 
			// MainStatusBarPanel
			// 
			this.MainStatusBarPanel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.MainStatusBarPanel.Name = "MainStatusBarPanel";
			resources.ApplyResources(this.MainStatusBarPanel, "MainStatusBarPanel");
			this.MainStatusBarPanel.Spring = true;
			// 
			// ImageStatusBarPanel
			// 
			this.ImageStatusBarPanel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			resources.ApplyResources(this.ImageStatusBarPanel, "ImageStatusBarPanel");
			this.ImageStatusBarPanel.Name = "ImageStatusBarPanel";
			// 
			// ZoomFactorStatusPanel
			// 
			resources.ApplyResources(this.ZoomFactorStatusPanel, "ZoomFactorStatusPanel");
			this.ZoomFactorStatusPanel.Name = "ZoomFactorStatusPanel";
			// 
			// EditImageForm
			// 
			this.AcceptButton = this.CmdOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.CmdCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.toolStripContainer1);
			this.Controls.Add(this.StatusBar);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.MinimizeBox = false;
			this.Name = "EditImageForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.EditImageForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditImageForm_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditImageForm_KeyDown);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.PicturePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PictureBox)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.StatusBar.ResumeLayout(false);
			this.StatusBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zoominToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zoomoutToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem zoom100ToolStripMenuItem;
		private System.Windows.Forms.StatusStrip StatusBar;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripMenuItem undoLastOperationToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem rotate90ClockwiseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rotate90AnticlockwiseToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem flipHorizontallyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem flipVerticallyToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem resizeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resizeToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem small320x200ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem normal640x480ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem large800x600ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem veryLarge1024x768ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem increaseContrastToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem decreaseContrastToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem increaseBrightnessToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem decreaseBrightnessToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem sharpenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem smoothToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem cropToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cancelCroppingToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem grayscaleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addShadowToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem resetImageToolStripMenuItem;
		private System.Windows.Forms.Button CmdOK;
		private System.Windows.Forms.Button CmdHelp;
		private System.Windows.Forms.Button CmdCancel;
		private System.Windows.Forms.Panel PicturePanel;
		private System.Windows.Forms.PictureBox PictureBox;
		private System.Windows.Forms.ToolStripButton undoToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton resizeToolStripButton;
		private System.Windows.Forms.ToolStripButton resizeSmallToolStripButton;
		private System.Windows.Forms.ToolStripButton resizeNormalToolStripButton;
		private System.Windows.Forms.ToolStripButton resizeLargeToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripButton rotateClockwiseToolStripButton;
		private System.Windows.Forms.ToolStripButton rotateAnticlockwiseToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripButton flipHorizontallyToolStripButton;
		private System.Windows.Forms.ToolStripButton flipVerticallyToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripButton increaseContrastToolStripButton;
		private System.Windows.Forms.ToolStripButton decreaseContrastToolStripButton;
		private System.Windows.Forms.ToolStripButton increaseBrightnessToolStripButton;
		private System.Windows.Forms.ToolStripButton decreaseBrightnessToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripButton cropToolStripButton;
		private System.Windows.Forms.ToolStripButton grayscaleToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.ToolStripButton resetImageToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripButton zoomInToolStripButton;
		private System.Windows.Forms.ToolStripButton zoom100PercentToolStripButton;
		private System.Windows.Forms.ToolStripButton zoomOutToolStripButton;
		private System.Windows.Forms.ToolStripStatusLabel MainStatusBarPanel;
		private System.Windows.Forms.ToolStripStatusLabel ImageStatusBarPanel;
		private System.Windows.Forms.ToolStripStatusLabel ZoomFactorStatusPanel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private NorvoFen.RuntimeGui.AdvancedUI.SupportOptionsUserControl supportOptionsControl;
	}
}
