namespace NorvoFen.Main.UI.Html.Advanced
{
	partial class AdvancedHtmlEditorUserControl
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.BarManager barManager1;
		private SolsaRel.Skinning.CustomBar.MyBar mainToolBar;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
		private DevExpress.XtraBars.BarButtonItem undoButton;
		private DevExpress.XtraBars.BarCheckItem boldButton;
		private DevExpress.XtraBars.BarCheckItem italicButton;
		private DevExpress.XtraBars.BarCheckItem underlineButton;
		private DevExpress.XtraBars.BarCheckItem justifyLeftButton;
		private DevExpress.XtraBars.BarCheckItem centerButton;
		private DevExpress.XtraBars.BarCheckItem justifyRightButton;
		private DevExpress.XtraBars.BarCheckItem justifyFullButton;
		private DevExpress.XtraBars.BarButtonItem insertImageButton;
		private DevExpress.XtraBars.BarButtonItem insertTableButton;
		private DevExpress.XtraBars.BarCheckItem orderedListButton;
		private DevExpress.XtraBars.BarCheckItem unorderedListButton;
		private DevExpress.XtraBars.BarButtonItem outdentButton;
		private DevExpress.XtraBars.BarButtonItem indentButton;
		private DevExpress.XtraBars.BarButtonItem spellCheckButton;
		private DevExpress.XtraBars.BarButtonItem insertHyperlinkButton;
		private DevExpress.XtraBars.BarCheckItem showHideSourceButton;
		private DevExpress.XtraBars.BarSubItem editDropDownButton;
		private DevExpress.XtraBars.BarSubItem styleButton;
		private DevExpress.XtraBars.BarButtonItem removeAllFormattingButton;
		private DevExpress.XtraBars.BarCheckItem superscriptButton;
		private DevExpress.XtraBars.BarCheckItem subscriptButton;
		private DevExpress.XtraBars.BarCheckItem strikeThroughButton;
		private DevExpress.XtraBars.BarEditItem htmlStyleComboBox;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox htmlStyleComboBoxRepositoryItem;
		private DevExpress.XtraBars.BarEditItem fontFamilyComboBox;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox fontFamilyComboBoxRepositoryItem;
		private DevExpress.XtraBars.BarEditItem fontSizeComboBox;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox fontSizeComboBoxRepositoryItem;
		private DevExpress.XtraBars.BarSubItem foregroundColorButton;
		private DevExpress.XtraBars.BarSubItem backgroundColorButton;
		private DevExpress.XtraBars.BarButtonItem noneForegroundColorButton;
		private DevExpress.XtraBars.BarButtonItem customForegroundColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground00ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground01ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground02ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground03ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground04ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground05ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground06ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground07ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground08ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground09ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground10ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground11ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground12ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground13ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground14ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground15ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground16ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground17ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground18ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground19ColorButton;
		private DevExpress.XtraBars.BarButtonItem foreground20ColorButton;
		private DevExpress.XtraBars.BarButtonItem backgroundColorNoneButton;
		private DevExpress.XtraBars.BarButtonItem background00ColorButton;
		private DevExpress.XtraBars.BarButtonItem background01ColorButton;
		private DevExpress.XtraBars.BarButtonItem background02ColorButton;
		private DevExpress.XtraBars.BarButtonItem background03ColorButton;
		private DevExpress.XtraBars.BarButtonItem background04ColorButton;
		private DevExpress.XtraBars.BarButtonItem background05ColorButton;
		private AdvancedExtendedWebBrowserEditorControlBase webBrowserEditor;
		private DevExpress.XtraBars.BarSubItem insertImageMenuButton;
		private DevExpress.XtraBars.BarButtonItem importImageButton;
		private DevExpress.XtraBars.BarButtonItem newLineButton;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedHtmlEditorUserControl));
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.mainToolBar = new SolsaRel.Skinning.CustomBar.MyBar();
			this.undoButton = new DevExpress.XtraBars.BarButtonItem();
			this.boldButton = new DevExpress.XtraBars.BarCheckItem();
			this.italicButton = new DevExpress.XtraBars.BarCheckItem();
			this.underlineButton = new DevExpress.XtraBars.BarCheckItem();
			this.justifyLeftButton = new DevExpress.XtraBars.BarCheckItem();
			this.centerButton = new DevExpress.XtraBars.BarCheckItem();
			this.justifyRightButton = new DevExpress.XtraBars.BarCheckItem();
			this.justifyFullButton = new DevExpress.XtraBars.BarCheckItem();
			this.insertHyperlinkButton = new DevExpress.XtraBars.BarButtonItem();
			this.insertImageMenuButton = new DevExpress.XtraBars.BarSubItem();
			this.importImageButton = new DevExpress.XtraBars.BarButtonItem();
			this.insertImageButton = new DevExpress.XtraBars.BarButtonItem();
			this.insertTableButton = new DevExpress.XtraBars.BarButtonItem();
			this.orderedListButton = new DevExpress.XtraBars.BarCheckItem();
			this.unorderedListButton = new DevExpress.XtraBars.BarCheckItem();
			this.outdentButton = new DevExpress.XtraBars.BarButtonItem();
			this.indentButton = new DevExpress.XtraBars.BarButtonItem();
			this.spellCheckButton = new DevExpress.XtraBars.BarButtonItem();
			this.showHideSourceButton = new DevExpress.XtraBars.BarCheckItem();
			this.editDropDownButton = new DevExpress.XtraBars.BarSubItem();
			this.styleButton = new DevExpress.XtraBars.BarSubItem();
			this.removeAllFormattingButton = new DevExpress.XtraBars.BarButtonItem();
			this.superscriptButton = new DevExpress.XtraBars.BarCheckItem();
			this.subscriptButton = new DevExpress.XtraBars.BarCheckItem();
			this.strikeThroughButton = new DevExpress.XtraBars.BarCheckItem();
			this.htmlStyleComboBox = new DevExpress.XtraBars.BarEditItem();
			this.htmlStyleComboBoxRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.fontFamilyComboBox = new DevExpress.XtraBars.BarEditItem();
			this.fontFamilyComboBoxRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.fontSizeComboBox = new DevExpress.XtraBars.BarEditItem();
			this.fontSizeComboBoxRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.foregroundColorButton = new DevExpress.XtraBars.BarSubItem();
			this.noneForegroundColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.customForegroundColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground00ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground01ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground02ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground03ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground04ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground05ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground06ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground07ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground08ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground09ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground10ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground11ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground12ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground13ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground14ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground15ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground16ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground17ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground18ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground19ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.foreground20ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.backgroundColorButton = new DevExpress.XtraBars.BarSubItem();
			this.backgroundColorNoneButton = new DevExpress.XtraBars.BarButtonItem();
			this.background00ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.background01ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.background02ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.background03ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.background04ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.background05ColorButton = new DevExpress.XtraBars.BarButtonItem();
			this.newLineButton = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.webBrowserEditor = new AdvancedExtendedWebBrowserEditorControlBase();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.htmlStyleComboBoxRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fontFamilyComboBoxRepositoryItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fontSizeComboBoxRepositoryItem)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager1
			// 
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.mainToolBar});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.barButtonItem1,
			this.undoButton,
			this.boldButton,
			this.italicButton,
			this.underlineButton,
			this.justifyLeftButton,
			this.centerButton,
			this.justifyRightButton,
			this.justifyFullButton,
			this.insertImageButton,
			this.insertTableButton,
			this.orderedListButton,
			this.unorderedListButton,
			this.outdentButton,
			this.indentButton,
			this.spellCheckButton,
			this.insertHyperlinkButton,
			this.showHideSourceButton,
			this.editDropDownButton,
			this.styleButton,
			this.removeAllFormattingButton,
			this.superscriptButton,
			this.subscriptButton,
			this.strikeThroughButton,
			this.htmlStyleComboBox,
			this.fontFamilyComboBox,
			this.fontSizeComboBox,
			this.foregroundColorButton,
			this.backgroundColorButton,
			this.noneForegroundColorButton,
			this.customForegroundColorButton,
			this.foreground00ColorButton,
			this.foreground01ColorButton,
			this.foreground02ColorButton,
			this.foreground03ColorButton,
			this.foreground04ColorButton,
			this.foreground05ColorButton,
			this.foreground06ColorButton,
			this.foreground07ColorButton,
			this.foreground08ColorButton,
			this.foreground09ColorButton,
			this.foreground10ColorButton,
			this.foreground11ColorButton,
			this.foreground12ColorButton,
			this.foreground13ColorButton,
			this.foreground14ColorButton,
			this.foreground15ColorButton,
			this.foreground16ColorButton,
			this.foreground17ColorButton,
			this.foreground18ColorButton,
			this.foreground19ColorButton,
			this.foreground20ColorButton,
			this.backgroundColorNoneButton,
			this.background00ColorButton,
			this.background01ColorButton,
			this.background02ColorButton,
			this.background03ColorButton,
			this.background04ColorButton,
			this.background05ColorButton,
			this.insertImageMenuButton,
			this.importImageButton,
			this.newLineButton});
			this.barManager1.MaxItemId = 74;
			this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.htmlStyleComboBoxRepositoryItem,
			this.fontFamilyComboBoxRepositoryItem,
			this.fontSizeComboBoxRepositoryItem});
			// 
			// mainToolBar
			// 
			this.mainToolBar.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mainToolBar.Appearance.Font")));
			this.mainToolBar.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mainToolBar.Appearance.GradientMode")));
			this.mainToolBar.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("mainToolBar.Appearance.Image")));
			this.mainToolBar.BarName = "Tools";
			this.mainToolBar.DockCol = 0;
			this.mainToolBar.DockRow = 0;
			this.mainToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.mainToolBar.FloatLocation = new System.Drawing.Point(574, 128);
			this.mainToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.undoButton, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.boldButton, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.italicButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.underlineButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.justifyLeftButton, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.centerButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.justifyRightButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.justifyFullButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.insertHyperlinkButton, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.insertImageMenuButton, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.insertTableButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.orderedListButton, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.unorderedListButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.outdentButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.indentButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.spellCheckButton, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.showHideSourceButton, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.editDropDownButton, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.htmlStyleComboBox, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.fontFamilyComboBox),
			new DevExpress.XtraBars.LinkPersistInfo(this.fontSizeComboBox),
			new DevExpress.XtraBars.LinkPersistInfo(this.foregroundColorButton, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.backgroundColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.newLineButton, true)});
			this.mainToolBar.OptionsBar.AllowQuickCustomization = false;
			this.mainToolBar.OptionsBar.DisableClose = true;
			this.mainToolBar.OptionsBar.DisableCustomization = true;
			this.mainToolBar.OptionsBar.DrawDragBorder = false;
			this.mainToolBar.OptionsBar.MultiLine = true;
			this.mainToolBar.OptionsBar.UseWholeRow = true;
			resources.ApplyResources(this.mainToolBar, "mainToolBar");
			// 
			// undoButton
			// 
			resources.ApplyResources(this.undoButton, "undoButton");
			this.undoButton.Glyph = ((System.Drawing.Image)(resources.GetObject("undoButton.Glyph")));
			this.undoButton.Id = 4;
			this.undoButton.Name = "undoButton";
			this.undoButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.undoToolStripButton_Click);
			// 
			// boldButton
			// 
			resources.ApplyResources(this.boldButton, "boldButton");
			this.boldButton.Glyph = ((System.Drawing.Image)(resources.GetObject("boldButton.Glyph")));
			this.boldButton.Id = 6;
			this.boldButton.Name = "boldButton";
			this.boldButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.boldToolStripButton_Click);
			// 
			// italicButton
			// 
			resources.ApplyResources(this.italicButton, "italicButton");
			this.italicButton.Glyph = ((System.Drawing.Image)(resources.GetObject("italicButton.Glyph")));
			this.italicButton.Id = 7;
			this.italicButton.Name = "italicButton";
			this.italicButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.italicToolStripButton_Click);
			// 
			// underlineButton
			// 
			resources.ApplyResources(this.underlineButton, "underlineButton");
			this.underlineButton.Glyph = ((System.Drawing.Image)(resources.GetObject("underlineButton.Glyph")));
			this.underlineButton.Id = 8;
			this.underlineButton.Name = "underlineButton";
			this.underlineButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.underlineToolStripButton_Click);
			// 
			// justifyLeftButton
			// 
			resources.ApplyResources(this.justifyLeftButton, "justifyLeftButton");
			this.justifyLeftButton.Glyph = ((System.Drawing.Image)(resources.GetObject("justifyLeftButton.Glyph")));
			this.justifyLeftButton.Id = 9;
			this.justifyLeftButton.Name = "justifyLeftButton";
			this.justifyLeftButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.justifyLeftToolStripButton_Click);
			// 
			// centerButton
			// 
			resources.ApplyResources(this.centerButton, "centerButton");
			this.centerButton.Glyph = ((System.Drawing.Image)(resources.GetObject("centerButton.Glyph")));
			this.centerButton.Id = 10;
			this.centerButton.Name = "centerButton";
			this.centerButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.justifyCenterToolStripButton_Click);
			// 
			// justifyRightButton
			// 
			resources.ApplyResources(this.justifyRightButton, "justifyRightButton");
			this.justifyRightButton.Glyph = ((System.Drawing.Image)(resources.GetObject("justifyRightButton.Glyph")));
			this.justifyRightButton.Id = 11;
			this.justifyRightButton.Name = "justifyRightButton";
			this.justifyRightButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.justifyRightToolStripButton_Click);
			// 
			// justifyFullButton
			// 
			resources.ApplyResources(this.justifyFullButton, "justifyFullButton");
			this.justifyFullButton.Glyph = ((System.Drawing.Image)(resources.GetObject("justifyFullButton.Glyph")));
			this.justifyFullButton.Id = 12;
			this.justifyFullButton.Name = "justifyFullButton";
			this.justifyFullButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.justifyAllToolStripButton_Click);
			// 
			// insertHyperlinkButton
			// 
			resources.ApplyResources(this.insertHyperlinkButton, "insertHyperlinkButton");
			this.insertHyperlinkButton.Glyph = ((System.Drawing.Image)(resources.GetObject("insertHyperlinkButton.Glyph")));
			this.insertHyperlinkButton.Id = 20;
			this.insertHyperlinkButton.Name = "insertHyperlinkButton";
			this.insertHyperlinkButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertHyperlinkToolStripButton_Click);
			// 
			// insertImageMenuButton
			// 
			resources.ApplyResources(this.insertImageMenuButton, "insertImageMenuButton");
			this.insertImageMenuButton.Glyph = ((System.Drawing.Image)(resources.GetObject("insertImageMenuButton.Glyph")));
			this.insertImageMenuButton.Id = 71;
			this.insertImageMenuButton.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.importImageButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.insertImageButton)});
			this.insertImageMenuButton.Name = "insertImageMenuButton";
			this.insertImageMenuButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			// 
			// importImageButton
			// 
			resources.ApplyResources(this.importImageButton, "importImageButton");
			this.importImageButton.Id = 72;
			this.importImageButton.Name = "importImageButton";
			this.importImageButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
			// 
			// insertImageButton
			// 
			resources.ApplyResources(this.insertImageButton, "insertImageButton");
			this.insertImageButton.Id = 13;
			this.insertImageButton.Name = "insertImageButton";
			this.insertImageButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertImageToolStripButton_Click);
			// 
			// insertTableButton
			// 
			resources.ApplyResources(this.insertTableButton, "insertTableButton");
			this.insertTableButton.Glyph = ((System.Drawing.Image)(resources.GetObject("insertTableButton.Glyph")));
			this.insertTableButton.Id = 14;
			this.insertTableButton.Name = "insertTableButton";
			this.insertTableButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertTableToolStripButton_Click);
			// 
			// orderedListButton
			// 
			resources.ApplyResources(this.orderedListButton, "orderedListButton");
			this.orderedListButton.Glyph = ((System.Drawing.Image)(resources.GetObject("orderedListButton.Glyph")));
			this.orderedListButton.Id = 15;
			this.orderedListButton.Name = "orderedListButton";
			this.orderedListButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.orderedListToolStripButton_Click);
			// 
			// unorderedListButton
			// 
			resources.ApplyResources(this.unorderedListButton, "unorderedListButton");
			this.unorderedListButton.Glyph = ((System.Drawing.Image)(resources.GetObject("unorderedListButton.Glyph")));
			this.unorderedListButton.Id = 16;
			this.unorderedListButton.Name = "unorderedListButton";
			this.unorderedListButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.unorderedListToolStripButton_Click);
			// 
			// outdentButton
			// 
			resources.ApplyResources(this.outdentButton, "outdentButton");
			this.outdentButton.Glyph = ((System.Drawing.Image)(resources.GetObject("outdentButton.Glyph")));
			this.outdentButton.Id = 17;
			this.outdentButton.Name = "outdentButton";
			this.outdentButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.outdentToolStripButton_Click);
			// 
			// indentButton
			// 
			resources.ApplyResources(this.indentButton, "indentButton");
			this.indentButton.Glyph = ((System.Drawing.Image)(resources.GetObject("indentButton.Glyph")));
			this.indentButton.Id = 18;
			this.indentButton.Name = "indentButton";
			this.indentButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.indentToolStripButton_Click);
			// 
			// spellCheckButton
			// 
			resources.ApplyResources(this.spellCheckButton, "spellCheckButton");
			this.spellCheckButton.Glyph = ((System.Drawing.Image)(resources.GetObject("spellCheckButton.Glyph")));
			this.spellCheckButton.Id = 19;
			this.spellCheckButton.Name = "spellCheckButton";
			this.spellCheckButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.spellCheckToolStripButton_Click);
			// 
			// showHideSourceButton
			// 
			resources.ApplyResources(this.showHideSourceButton, "showHideSourceButton");
			this.showHideSourceButton.Glyph = ((System.Drawing.Image)(resources.GetObject("showHideSourceButton.Glyph")));
			this.showHideSourceButton.Id = 22;
			this.showHideSourceButton.Name = "showHideSourceButton";
			this.showHideSourceButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.showHtmlSourceToolStripButton_Click);
			// 
			// editDropDownButton
			// 
			resources.ApplyResources(this.editDropDownButton, "editDropDownButton");
			this.editDropDownButton.Id = 23;
			this.editDropDownButton.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.styleButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.superscriptButton, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.subscriptButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.strikeThroughButton)});
			this.editDropDownButton.Name = "editDropDownButton";
			// 
			// styleButton
			// 
			resources.ApplyResources(this.styleButton, "styleButton");
			this.styleButton.Id = 24;
			this.styleButton.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.removeAllFormattingButton)});
			this.styleButton.Name = "styleButton";
			this.styleButton.Popup += new System.EventHandler(this.styleToolStripButton_DropDownOpening);
			// 
			// removeAllFormattingButton
			// 
			resources.ApplyResources(this.removeAllFormattingButton, "removeAllFormattingButton");
			this.removeAllFormattingButton.Id = 25;
			this.removeAllFormattingButton.Name = "removeAllFormattingButton";
			this.removeAllFormattingButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.removeallFormattingToolStripMenuItem_Click);
			// 
			// superscriptButton
			// 
			resources.ApplyResources(this.superscriptButton, "superscriptButton");
			this.superscriptButton.Glyph = ((System.Drawing.Image)(resources.GetObject("superscriptButton.Glyph")));
			this.superscriptButton.Id = 26;
			this.superscriptButton.Name = "superscriptButton";
			this.superscriptButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.superscriptToolStripMenuItem_Click);
			// 
			// subscriptButton
			// 
			resources.ApplyResources(this.subscriptButton, "subscriptButton");
			this.subscriptButton.Glyph = ((System.Drawing.Image)(resources.GetObject("subscriptButton.Glyph")));
			this.subscriptButton.Id = 27;
			this.subscriptButton.Name = "subscriptButton";
			this.subscriptButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.subscriptToolStripMenuItem_Click);
			// 
			// strikeThroughButton
			// 
			resources.ApplyResources(this.strikeThroughButton, "strikeThroughButton");
			this.strikeThroughButton.Glyph = ((System.Drawing.Image)(resources.GetObject("strikeThroughButton.Glyph")));
			this.strikeThroughButton.Id = 28;
			this.strikeThroughButton.Name = "strikeThroughButton";
			this.strikeThroughButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.strikethroughToolStripMenuItem_Click);
			// 
			// htmlStyleComboBox
			// 
			resources.ApplyResources(this.htmlStyleComboBox, "htmlStyleComboBox");
			this.htmlStyleComboBox.Edit = this.htmlStyleComboBoxRepositoryItem;
			this.htmlStyleComboBox.Id = 29;
			this.htmlStyleComboBox.Name = "htmlStyleComboBox";
			this.htmlStyleComboBox.EditValueChanged += new System.EventHandler(this.htmlStyleComboBoxRepositoryItem_SelectedIndexChanged);
			// 
			// htmlStyleComboBoxRepositoryItem
			// 
			resources.ApplyResources(this.htmlStyleComboBoxRepositoryItem, "htmlStyleComboBoxRepositoryItem");
			this.htmlStyleComboBoxRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("htmlStyleComboBoxRepositoryItem.Buttons"))))});
			this.htmlStyleComboBoxRepositoryItem.DropDownRows = 20;
			this.htmlStyleComboBoxRepositoryItem.Name = "htmlStyleComboBoxRepositoryItem";
			this.htmlStyleComboBoxRepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// fontFamilyComboBox
			// 
			resources.ApplyResources(this.fontFamilyComboBox, "fontFamilyComboBox");
			this.fontFamilyComboBox.Edit = this.fontFamilyComboBoxRepositoryItem;
			this.fontFamilyComboBox.Id = 31;
			this.fontFamilyComboBox.Name = "fontFamilyComboBox";
			this.fontFamilyComboBox.EditValueChanged += new System.EventHandler(this.fontFamilyToolStripComboBox_SelectedIndexChanged);
			// 
			// fontFamilyComboBoxRepositoryItem
			// 
			resources.ApplyResources(this.fontFamilyComboBoxRepositoryItem, "fontFamilyComboBoxRepositoryItem");
			this.fontFamilyComboBoxRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("fontFamilyComboBoxRepositoryItem.Buttons"))))});
			this.fontFamilyComboBoxRepositoryItem.DropDownRows = 20;
			this.fontFamilyComboBoxRepositoryItem.Name = "fontFamilyComboBoxRepositoryItem";
			this.fontFamilyComboBoxRepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// fontSizeComboBox
			// 
			resources.ApplyResources(this.fontSizeComboBox, "fontSizeComboBox");
			this.fontSizeComboBox.Edit = this.fontSizeComboBoxRepositoryItem;
			this.fontSizeComboBox.Id = 33;
			this.fontSizeComboBox.Name = "fontSizeComboBox";
			this.fontSizeComboBox.EditValueChanged += new System.EventHandler(this.fontSizeToolStripComboBox_SelectedIndexChanged);
			// 
			// fontSizeComboBoxRepositoryItem
			// 
			resources.ApplyResources(this.fontSizeComboBoxRepositoryItem, "fontSizeComboBoxRepositoryItem");
			this.fontSizeComboBoxRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("fontSizeComboBoxRepositoryItem.Buttons"))))});
			this.fontSizeComboBoxRepositoryItem.DropDownRows = 20;
			this.fontSizeComboBoxRepositoryItem.Name = "fontSizeComboBoxRepositoryItem";
			this.fontSizeComboBoxRepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// foregroundColorButton
			// 
			resources.ApplyResources(this.foregroundColorButton, "foregroundColorButton");
			this.foregroundColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foregroundColorButton.Glyph")));
			this.foregroundColorButton.Id = 37;
			this.foregroundColorButton.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.noneForegroundColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.customForegroundColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground00ColorButton, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground01ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground02ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground03ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground04ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground05ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground06ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground07ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground08ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground09ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground10ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground11ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground12ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground13ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground14ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground15ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground16ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground17ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground18ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground19ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.foreground20ColorButton)});
			this.foregroundColorButton.Name = "foregroundColorButton";
			this.foregroundColorButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			// 
			// noneForegroundColorButton
			// 
			resources.ApplyResources(this.noneForegroundColorButton, "noneForegroundColorButton");
			this.noneForegroundColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("noneForegroundColorButton.Glyph")));
			this.noneForegroundColorButton.Id = 39;
			this.noneForegroundColorButton.Name = "noneForegroundColorButton";
			this.noneForegroundColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.noneForegroundColorButton_ItemClick);
			// 
			// customForegroundColorButton
			// 
			resources.ApplyResources(this.customForegroundColorButton, "customForegroundColorButton");
			this.customForegroundColorButton.Id = 40;
			this.customForegroundColorButton.Name = "customForegroundColorButton";
			this.customForegroundColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.customToolStripMenuItem_Click);
			// 
			// foreground00ColorButton
			// 
			resources.ApplyResources(this.foreground00ColorButton, "foreground00ColorButton");
			this.foreground00ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground00ColorButton.Glyph")));
			this.foreground00ColorButton.Id = 41;
			this.foreground00ColorButton.Name = "foreground00ColorButton";
			this.foreground00ColorButton.Tag = "#000000";
			this.foreground00ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground01ColorButton
			// 
			resources.ApplyResources(this.foreground01ColorButton, "foreground01ColorButton");
			this.foreground01ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground01ColorButton.Glyph")));
			this.foreground01ColorButton.Id = 42;
			this.foreground01ColorButton.Name = "foreground01ColorButton";
			this.foreground01ColorButton.Tag = "#808080";
			this.foreground01ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground02ColorButton
			// 
			resources.ApplyResources(this.foreground02ColorButton, "foreground02ColorButton");
			this.foreground02ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground02ColorButton.Glyph")));
			this.foreground02ColorButton.Id = 43;
			this.foreground02ColorButton.Name = "foreground02ColorButton";
			this.foreground02ColorButton.Tag = "#A9A9A9";
			this.foreground02ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground03ColorButton
			// 
			resources.ApplyResources(this.foreground03ColorButton, "foreground03ColorButton");
			this.foreground03ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground03ColorButton.Glyph")));
			this.foreground03ColorButton.Id = 44;
			this.foreground03ColorButton.Name = "foreground03ColorButton";
			this.foreground03ColorButton.Tag = "#D3D3D3";
			this.foreground03ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground04ColorButton
			// 
			resources.ApplyResources(this.foreground04ColorButton, "foreground04ColorButton");
			this.foreground04ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground04ColorButton.Glyph")));
			this.foreground04ColorButton.Id = 45;
			this.foreground04ColorButton.Name = "foreground04ColorButton";
			this.foreground04ColorButton.Tag = "#FFFFFF";
			this.foreground04ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground05ColorButton
			// 
			resources.ApplyResources(this.foreground05ColorButton, "foreground05ColorButton");
			this.foreground05ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground05ColorButton.Glyph")));
			this.foreground05ColorButton.Id = 46;
			this.foreground05ColorButton.Name = "foreground05ColorButton";
			this.foreground05ColorButton.Tag = "#7FFFD4";
			this.foreground05ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground06ColorButton
			// 
			resources.ApplyResources(this.foreground06ColorButton, "foreground06ColorButton");
			this.foreground06ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground06ColorButton.Glyph")));
			this.foreground06ColorButton.Id = 47;
			this.foreground06ColorButton.Name = "foreground06ColorButton";
			this.foreground06ColorButton.Tag = "#0000FF";
			this.foreground06ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground07ColorButton
			// 
			resources.ApplyResources(this.foreground07ColorButton, "foreground07ColorButton");
			this.foreground07ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground07ColorButton.Glyph")));
			this.foreground07ColorButton.Id = 48;
			this.foreground07ColorButton.Name = "foreground07ColorButton";
			this.foreground07ColorButton.Tag = "#000080";
			this.foreground07ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground08ColorButton
			// 
			resources.ApplyResources(this.foreground08ColorButton, "foreground08ColorButton");
			this.foreground08ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground08ColorButton.Glyph")));
			this.foreground08ColorButton.Id = 49;
			this.foreground08ColorButton.Name = "foreground08ColorButton";
			this.foreground08ColorButton.Tag = "#800080";
			this.foreground08ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground09ColorButton
			// 
			resources.ApplyResources(this.foreground09ColorButton, "foreground09ColorButton");
			this.foreground09ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground09ColorButton.Glyph")));
			this.foreground09ColorButton.Id = 50;
			this.foreground09ColorButton.Name = "foreground09ColorButton";
			this.foreground09ColorButton.Tag = "#FF1493";
			this.foreground09ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground10ColorButton
			// 
			resources.ApplyResources(this.foreground10ColorButton, "foreground10ColorButton");
			this.foreground10ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground10ColorButton.Glyph")));
			this.foreground10ColorButton.Id = 51;
			this.foreground10ColorButton.Name = "foreground10ColorButton";
			this.foreground10ColorButton.Tag = "#EE82EE";
			this.foreground10ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground11ColorButton
			// 
			resources.ApplyResources(this.foreground11ColorButton, "foreground11ColorButton");
			this.foreground11ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground11ColorButton.Glyph")));
			this.foreground11ColorButton.Id = 52;
			this.foreground11ColorButton.Name = "foreground11ColorButton";
			this.foreground11ColorButton.Tag = "#FFC0CB";
			this.foreground11ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground12ColorButton
			// 
			resources.ApplyResources(this.foreground12ColorButton, "foreground12ColorButton");
			this.foreground12ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground12ColorButton.Glyph")));
			this.foreground12ColorButton.Id = 53;
			this.foreground12ColorButton.Name = "foreground12ColorButton";
			this.foreground12ColorButton.Tag = "#006400";
			this.foreground12ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground13ColorButton
			// 
			resources.ApplyResources(this.foreground13ColorButton, "foreground13ColorButton");
			this.foreground13ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground13ColorButton.Glyph")));
			this.foreground13ColorButton.Id = 54;
			this.foreground13ColorButton.Name = "foreground13ColorButton";
			this.foreground13ColorButton.Tag = "#008000";
			this.foreground13ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground14ColorButton
			// 
			resources.ApplyResources(this.foreground14ColorButton, "foreground14ColorButton");
			this.foreground14ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground14ColorButton.Glyph")));
			this.foreground14ColorButton.Id = 55;
			this.foreground14ColorButton.Name = "foreground14ColorButton";
			this.foreground14ColorButton.Tag = "#9ACD32";
			this.foreground14ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground15ColorButton
			// 
			resources.ApplyResources(this.foreground15ColorButton, "foreground15ColorButton");
			this.foreground15ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground15ColorButton.Glyph")));
			this.foreground15ColorButton.Id = 56;
			this.foreground15ColorButton.Name = "foreground15ColorButton";
			this.foreground15ColorButton.Tag = "#FFFF00";
			this.foreground15ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground16ColorButton
			// 
			resources.ApplyResources(this.foreground16ColorButton, "foreground16ColorButton");
			this.foreground16ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground16ColorButton.Glyph")));
			this.foreground16ColorButton.Id = 57;
			this.foreground16ColorButton.Name = "foreground16ColorButton";
			this.foreground16ColorButton.Tag = "#FFA500";
			this.foreground16ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground17ColorButton
			// 
			resources.ApplyResources(this.foreground17ColorButton, "foreground17ColorButton");
			this.foreground17ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground17ColorButton.Glyph")));
			this.foreground17ColorButton.Id = 58;
			this.foreground17ColorButton.Name = "foreground17ColorButton";
			this.foreground17ColorButton.Tag = "#FF0000";
			this.foreground17ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground18ColorButton
			// 
			resources.ApplyResources(this.foreground18ColorButton, "foreground18ColorButton");
			this.foreground18ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground18ColorButton.Glyph")));
			this.foreground18ColorButton.Id = 59;
			this.foreground18ColorButton.Name = "foreground18ColorButton";
			this.foreground18ColorButton.Tag = "#A52A2A";
			this.foreground18ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground19ColorButton
			// 
			resources.ApplyResources(this.foreground19ColorButton, "foreground19ColorButton");
			this.foreground19ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground19ColorButton.Glyph")));
			this.foreground19ColorButton.Id = 60;
			this.foreground19ColorButton.Name = "foreground19ColorButton";
			this.foreground19ColorButton.Tag = "#DEB887";
			this.foreground19ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// foreground20ColorButton
			// 
			resources.ApplyResources(this.foreground20ColorButton, "foreground20ColorButton");
			this.foreground20ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foreground20ColorButton.Glyph")));
			this.foreground20ColorButton.Id = 61;
			this.foreground20ColorButton.Name = "foreground20ColorButton";
			this.foreground20ColorButton.Tag = "#F5F5DC";
			this.foreground20ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericForegroundColorToolStripMenuItem_Click);
			// 
			// backgroundColorButton
			// 
			resources.ApplyResources(this.backgroundColorButton, "backgroundColorButton");
			this.backgroundColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("backgroundColorButton.Glyph")));
			this.backgroundColorButton.Id = 38;
			this.backgroundColorButton.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.backgroundColorNoneButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.background00ColorButton, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.background01ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.background02ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.background03ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.background04ColorButton),
			new DevExpress.XtraBars.LinkPersistInfo(this.background05ColorButton)});
			this.backgroundColorButton.Name = "backgroundColorButton";
			this.backgroundColorButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			// 
			// backgroundColorNoneButton
			// 
			resources.ApplyResources(this.backgroundColorNoneButton, "backgroundColorNoneButton");
			this.backgroundColorNoneButton.Glyph = ((System.Drawing.Image)(resources.GetObject("backgroundColorNoneButton.Glyph")));
			this.backgroundColorNoneButton.Id = 62;
			this.backgroundColorNoneButton.Name = "backgroundColorNoneButton";
			this.backgroundColorNoneButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.backgroundColorNoneButton_ItemClick);
			// 
			// background00ColorButton
			// 
			resources.ApplyResources(this.background00ColorButton, "background00ColorButton");
			this.background00ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("background00ColorButton.Glyph")));
			this.background00ColorButton.Id = 63;
			this.background00ColorButton.Name = "background00ColorButton";
			this.background00ColorButton.Tag = "#FFFF00";
			this.background00ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericBackgroundColorToolStripMenuItem_Click);
			// 
			// background01ColorButton
			// 
			resources.ApplyResources(this.background01ColorButton, "background01ColorButton");
			this.background01ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("background01ColorButton.Glyph")));
			this.background01ColorButton.Id = 64;
			this.background01ColorButton.Name = "background01ColorButton";
			this.background01ColorButton.Tag = "#00FF00";
			this.background01ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericBackgroundColorToolStripMenuItem_Click);
			// 
			// background02ColorButton
			// 
			resources.ApplyResources(this.background02ColorButton, "background02ColorButton");
			this.background02ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("background02ColorButton.Glyph")));
			this.background02ColorButton.Id = 65;
			this.background02ColorButton.Name = "background02ColorButton";
			this.background02ColorButton.Tag = "#00FFFF";
			this.background02ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericBackgroundColorToolStripMenuItem_Click);
			// 
			// background03ColorButton
			// 
			resources.ApplyResources(this.background03ColorButton, "background03ColorButton");
			this.background03ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("background03ColorButton.Glyph")));
			this.background03ColorButton.Id = 66;
			this.background03ColorButton.Name = "background03ColorButton";
			this.background03ColorButton.Tag = "#FF00FF";
			this.background03ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericBackgroundColorToolStripMenuItem_Click);
			// 
			// background04ColorButton
			// 
			resources.ApplyResources(this.background04ColorButton, "background04ColorButton");
			this.background04ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("background04ColorButton.Glyph")));
			this.background04ColorButton.Id = 67;
			this.background04ColorButton.Name = "background04ColorButton";
			this.background04ColorButton.Tag = "#0000FF";
			this.background04ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericBackgroundColorToolStripMenuItem_Click);
			// 
			// background05ColorButton
			// 
			resources.ApplyResources(this.background05ColorButton, "background05ColorButton");
			this.background05ColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("background05ColorButton.Glyph")));
			this.background05ColorButton.Id = 68;
			this.background05ColorButton.Name = "background05ColorButton";
			this.background05ColorButton.Tag = "#FF0000";
			this.background05ColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.genericBackgroundColorToolStripMenuItem_Click);
			// 
			// newLineButton
			// 
			resources.ApplyResources(this.newLineButton, "newLineButton");
			this.newLineButton.Glyph = ((System.Drawing.Image)(resources.GetObject("newLineButton.Glyph")));
			this.newLineButton.Id = 73;
			this.newLineButton.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
			this.newLineButton.Name = "newLineButton";
			this.newLineButton.ShortcutKeyDisplayString = "Umschalt+Eingabe";
			this.newLineButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newLineButton_ItemClick);
			// 
			// barDockControlTop
			// 
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
			this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
			this.barDockControlTop.CausesValidation = false;
			// 
			// barDockControlBottom
			// 
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
			this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
			this.barDockControlBottom.CausesValidation = false;
			// 
			// barDockControlLeft
			// 
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
			this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
			this.barDockControlLeft.CausesValidation = false;
			// 
			// barDockControlRight
			// 
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
			this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
			this.barDockControlRight.CausesValidation = false;
			// 
			// barButtonItem1
			// 
			resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
			this.barButtonItem1.Id = 0;
			this.barButtonItem1.Name = "barButtonItem1";
			// 
			// webBrowserEditor
			// 
			resources.ApplyResources(this.webBrowserEditor, "webBrowserEditor");
			this.webBrowserEditor.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowserEditor.Name = "webBrowserEditor";
			this.webBrowserEditor.ScriptErrorsSuppressed = true;
			// 
			// AdvancedHtmlEditorUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AdvancedHtmlEditorUserControl.Appearance.Font")));
			this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AdvancedHtmlEditorUserControl.Appearance.GradientMode")));
			this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AdvancedHtmlEditorUserControl.Appearance.Image")));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.webBrowserEditor);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "AdvancedHtmlEditorUserControl";
			this.Load += new System.EventHandler(this.AdvancedHtmlEditorUserControl_Load);
			this.SizeChanged += new System.EventHandler(this.AdvancedHtmlEditorUserControl_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.htmlStyleComboBoxRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fontFamilyComboBoxRepositoryItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fontSizeComboBoxRepositoryItem)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
