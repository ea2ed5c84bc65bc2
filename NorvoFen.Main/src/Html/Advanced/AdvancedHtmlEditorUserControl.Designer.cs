using System;

namespace NorvoFen.Main.Html.Advanced {
	partial class AdvancedHtmlEditorUserControl {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Alle verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedHtmlEditorUserControl));
      DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
      this.barManager1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
      this.mainToolBar = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBar();
      this.undoButton = new DevExpress.XtraBars.BarButtonItem();
      this.boldButton = new DevExpress.XtraBars.BarCheckItem();
      this.italicButton = new DevExpress.XtraBars.BarCheckItem();
      this.underlineButton = new DevExpress.XtraBars.BarCheckItem();
      this.justifyLeftButton = new DevExpress.XtraBars.BarCheckItem();
      this.centerButton = new DevExpress.XtraBars.BarCheckItem();
      this.justifyRightButton = new DevExpress.XtraBars.BarCheckItem();
      this.justifyFullButton = new DevExpress.XtraBars.BarCheckItem();
      this.unorderedListButton = new DevExpress.XtraBars.BarCheckItem();
      this.orderedListButton = new DevExpress.XtraBars.BarCheckItem();
      this.outdentButton = new DevExpress.XtraBars.BarButtonItem();
      this.indentButton = new DevExpress.XtraBars.BarButtonItem();
      this.insertHyperlinkButton = new DevExpress.XtraBars.BarButtonItem();
      this.buttonInsertImage = new DevExpress.XtraBars.BarButtonItem();
      this.insertTableButton = new DevExpress.XtraBars.BarButtonItem();
      this.showHideSourceButton = new DevExpress.XtraBars.BarCheckItem();
      this.kitchenSinkButton = new DevExpress.XtraBars.BarButtonItem();
      this.extendedToolBar = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBar();
      this.editDropDownButton = new DevExpress.XtraBars.BarSubItem();
      this.removeAllFormattingButton = new DevExpress.XtraBars.BarButtonItem();
      this.superscriptButton = new DevExpress.XtraBars.BarCheckItem();
      this.subscriptButton = new DevExpress.XtraBars.BarCheckItem();
      this.strikeThroughButton = new DevExpress.XtraBars.BarCheckItem();
      this.newLineButton = new DevExpress.XtraBars.BarButtonItem();
      this.styleButton = new DevExpress.XtraBars.BarSubItem();
      this.htmlStyleButton = new DevExpress.XtraBars.BarSubItem();
      this.fontFamilyButton = new DevExpress.XtraBars.BarSubItem();
      this.fontSizeButton = new DevExpress.XtraBars.BarSubItem();
      this.foregroundColorButton = new DevExpress.XtraBars.BarSubItem();
      this.noneForegroundColorButton = new DevExpress.XtraBars.BarButtonItem();
      this.customForegroundColorButton = new DevExpress.XtraBars.BarButtonItem();
      this.backgroundColorButton = new DevExpress.XtraBars.BarSubItem();
      this.backgroundColorNoneButton = new DevExpress.XtraBars.BarButtonItem();
      this.cutomBackgroundColorButton = new DevExpress.XtraBars.BarButtonItem();
      this.spellCheckButton = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
      this.webBrowserEditor = new AdvancedExtendedWebBrowserEditorControlBase();
      this.panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.SuspendLayout();
      // 
      // barManager1
      // 
      this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainToolBar,
            this.extendedToolBar});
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
            this.foregroundColorButton,
            this.backgroundColorButton,
            this.noneForegroundColorButton,
            this.customForegroundColorButton,
            this.backgroundColorNoneButton,
            this.newLineButton,
            this.kitchenSinkButton,
            this.htmlStyleButton,
            this.fontFamilyButton,
            this.fontSizeButton,
            this.cutomBackgroundColorButton,
            this.buttonInsertImage});
      this.barManager1.MaxItemId = 80;
      // 
      // mainToolBar
      // 
      this.mainToolBar.BarName = "Tools";
      this.mainToolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.unorderedListButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.orderedListButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.outdentButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.indentButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertHyperlinkButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonInsertImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.insertTableButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.showHideSourceButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.kitchenSinkButton, true)});
      this.mainToolBar.OptionsBar.AllowQuickCustomization = false;
      this.mainToolBar.OptionsBar.DisableClose = true;
      this.mainToolBar.OptionsBar.DisableCustomization = true;
      this.mainToolBar.OptionsBar.DrawDragBorder = false;
      this.mainToolBar.OptionsBar.UseWholeRow = true;
      this.mainToolBar.Text = "Tools";
      // 
      // undoButton
      // 
      this.undoButton.Caption = "Rückgängig";
      this.undoButton.Glyph = ((System.Drawing.Image)(resources.GetObject("undoButton.Glyph")));
      this.undoButton.Id = 4;
      this.undoButton.Name = "undoButton";
      this.undoButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.undoToolStripButton_Click);
      // 
      // boldButton
      // 
      this.boldButton.Caption = "Fett";
      this.boldButton.Glyph = ((System.Drawing.Image)(resources.GetObject("boldButton.Glyph")));
      this.boldButton.Id = 6;
      this.boldButton.Name = "boldButton";
      this.boldButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.boldToolStripButton_Click);
      // 
      // italicButton
      // 
      this.italicButton.Caption = "Kursiv";
      this.italicButton.Glyph = ((System.Drawing.Image)(resources.GetObject("italicButton.Glyph")));
      this.italicButton.Id = 7;
      this.italicButton.Name = "italicButton";
      this.italicButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.italicToolStripButton_Click);
      // 
      // underlineButton
      // 
      this.underlineButton.Caption = "Unterstreichen";
      this.underlineButton.Glyph = ((System.Drawing.Image)(resources.GetObject("underlineButton.Glyph")));
      this.underlineButton.Id = 8;
      this.underlineButton.Name = "underlineButton";
      this.underlineButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.underlineToolStripButton_Click);
      // 
      // justifyLeftButton
      // 
      this.justifyLeftButton.Caption = "Linksbündig";
      this.justifyLeftButton.Glyph = ((System.Drawing.Image)(resources.GetObject("justifyLeftButton.Glyph")));
      this.justifyLeftButton.Id = 9;
      this.justifyLeftButton.Name = "justifyLeftButton";
      this.justifyLeftButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.justifyLeftToolStripButton_Click);
      // 
      // centerButton
      // 
      this.centerButton.Caption = "Zentriert";
      this.centerButton.Glyph = ((System.Drawing.Image)(resources.GetObject("centerButton.Glyph")));
      this.centerButton.Id = 10;
      this.centerButton.Name = "centerButton";
      this.centerButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.justifyCenterToolStripButton_Click);
      // 
      // justifyRightButton
      // 
      this.justifyRightButton.Caption = "Rechtsbündig";
      this.justifyRightButton.Glyph = ((System.Drawing.Image)(resources.GetObject("justifyRightButton.Glyph")));
      this.justifyRightButton.Id = 11;
      this.justifyRightButton.Name = "justifyRightButton";
      this.justifyRightButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.justifyRightToolStripButton_Click);
      // 
      // justifyFullButton
      // 
      this.justifyFullButton.Caption = "Blocksatz";
      this.justifyFullButton.Glyph = ((System.Drawing.Image)(resources.GetObject("justifyFullButton.Glyph")));
      this.justifyFullButton.Id = 12;
      this.justifyFullButton.Name = "justifyFullButton";
      this.justifyFullButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.justifyAllToolStripButton_Click);
      // 
      // unorderedListButton
      // 
      this.unorderedListButton.Caption = "Aufzählung";
      this.unorderedListButton.Glyph = ((System.Drawing.Image)(resources.GetObject("unorderedListButton.Glyph")));
      this.unorderedListButton.Id = 16;
      this.unorderedListButton.Name = "unorderedListButton";
      this.unorderedListButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.unorderedListToolStripButton_Click);
      // 
      // orderedListButton
      // 
      this.orderedListButton.Caption = "Nummerierung";
      this.orderedListButton.Glyph = ((System.Drawing.Image)(resources.GetObject("orderedListButton.Glyph")));
      this.orderedListButton.Id = 15;
      this.orderedListButton.Name = "orderedListButton";
      this.orderedListButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.orderedListToolStripButton_Click);
      // 
      // outdentButton
      // 
      this.outdentButton.Caption = "Einzug verkleinern";
      this.outdentButton.Glyph = ((System.Drawing.Image)(resources.GetObject("outdentButton.Glyph")));
      this.outdentButton.Id = 17;
      this.outdentButton.Name = "outdentButton";
      this.outdentButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.outdentToolStripButton_Click);
      // 
      // indentButton
      // 
      this.indentButton.Caption = "Einzug vergrößern";
      this.indentButton.Glyph = ((System.Drawing.Image)(resources.GetObject("indentButton.Glyph")));
      this.indentButton.Id = 18;
      this.indentButton.Name = "indentButton";
      this.indentButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.indentToolStripButton_Click);
      // 
      // insertHyperlinkButton
      // 
      this.insertHyperlinkButton.Caption = "Hyperlink einfügen";
      this.insertHyperlinkButton.Glyph = ((System.Drawing.Image)(resources.GetObject("insertHyperlinkButton.Glyph")));
      this.insertHyperlinkButton.Id = 20;
      this.insertHyperlinkButton.Name = "insertHyperlinkButton";
      this.insertHyperlinkButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertHyperlinkToolStripButton_Click);
      // 
      // buttonInsertImage
      // 
      this.buttonInsertImage.Caption = "Bild einfügen";
      this.buttonInsertImage.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonInsertImage.Glyph")));
      this.buttonInsertImage.Id = 79;
      this.buttonInsertImage.Name = "buttonInsertImage";
      this.buttonInsertImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertImageToolStripButton_Click);
      // 
      // insertTableButton
      // 
      this.insertTableButton.Caption = "Tabelle einfügen";
      this.insertTableButton.Glyph = ((System.Drawing.Image)(resources.GetObject("insertTableButton.Glyph")));
      this.insertTableButton.Id = 14;
      this.insertTableButton.Name = "insertTableButton";
      this.insertTableButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertTableToolStripButton_Click);
      // 
      // showHideSourceButton
      // 
      this.showHideSourceButton.Caption = "HTML-Quelltext anzeigen";
      this.showHideSourceButton.Glyph = ((System.Drawing.Image)(resources.GetObject("showHideSourceButton.Glyph")));
      this.showHideSourceButton.Id = 22;
      this.showHideSourceButton.Name = "showHideSourceButton";
      this.showHideSourceButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.showHtmlSourceToolStripButton_Click);
      // 
      // kitchenSinkButton
      // 
      this.kitchenSinkButton.Caption = "Weitere Befehle";
      this.kitchenSinkButton.Glyph = ((System.Drawing.Image)(resources.GetObject("kitchenSinkButton.Glyph")));
      this.kitchenSinkButton.Id = 74;
      this.kitchenSinkButton.Name = "kitchenSinkButton";
      this.kitchenSinkButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.kitchenSinkButton_ItemClick);
      // 
      // extendedToolBar
      // 
      this.extendedToolBar.BarName = "ToolsExtended";
      this.extendedToolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
      this.extendedToolBar.DockCol = 0;
      this.extendedToolBar.DockRow = 1;
      this.extendedToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.extendedToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.editDropDownButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.htmlStyleButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.fontFamilyButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.fontSizeButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.foregroundColorButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.backgroundColorButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.spellCheckButton, true)});
      this.extendedToolBar.OptionsBar.AllowQuickCustomization = false;
      this.extendedToolBar.OptionsBar.DisableClose = true;
      this.extendedToolBar.OptionsBar.DisableCustomization = true;
      this.extendedToolBar.OptionsBar.DrawDragBorder = false;
      this.extendedToolBar.OptionsBar.UseWholeRow = true;
      this.extendedToolBar.Text = "ToolsExtended";
      // 
      // editDropDownButton
      // 
      this.editDropDownButton.Glyph = ((System.Drawing.Image)(resources.GetObject("editDropDownButton.Glyph")));
      this.editDropDownButton.Id = 23;
      this.editDropDownButton.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.removeAllFormattingButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.superscriptButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.subscriptButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.strikeThroughButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.newLineButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.styleButton, true)});
      this.editDropDownButton.Name = "editDropDownButton";
      this.editDropDownButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Standard;
      this.editDropDownButton.GetItemData += new System.EventHandler(this.editDropDownButton_GetItemData);
      // 
      // removeAllFormattingButton
      // 
      this.removeAllFormattingButton.Caption = "Formatierung löschen";
      this.removeAllFormattingButton.Glyph = ((System.Drawing.Image)(resources.GetObject("removeAllFormattingButton.Glyph")));
      this.removeAllFormattingButton.Id = 25;
      this.removeAllFormattingButton.Name = "removeAllFormattingButton";
      this.removeAllFormattingButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.removeallFormattingToolStripMenuItem_Click);
      // 
      // superscriptButton
      // 
      this.superscriptButton.Caption = "Hochgestellt";
      this.superscriptButton.Glyph = ((System.Drawing.Image)(resources.GetObject("superscriptButton.Glyph")));
      this.superscriptButton.Id = 26;
      this.superscriptButton.Name = "superscriptButton";
      this.superscriptButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.superscriptToolStripMenuItem_Click);
      // 
      // subscriptButton
      // 
      this.subscriptButton.Caption = "Tiefgestellt";
      this.subscriptButton.Glyph = ((System.Drawing.Image)(resources.GetObject("subscriptButton.Glyph")));
      this.subscriptButton.Id = 27;
      this.subscriptButton.Name = "subscriptButton";
      this.subscriptButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.subscriptToolStripMenuItem_Click);
      // 
      // strikeThroughButton
      // 
      this.strikeThroughButton.Caption = "Durchgestrichen";
      this.strikeThroughButton.Glyph = ((System.Drawing.Image)(resources.GetObject("strikeThroughButton.Glyph")));
      this.strikeThroughButton.Id = 28;
      this.strikeThroughButton.Name = "strikeThroughButton";
      this.strikeThroughButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.strikethroughToolStripMenuItem_Click);
      // 
      // newLineButton
      // 
      this.newLineButton.Caption = "Neue Zeile";
      this.newLineButton.Glyph = ((System.Drawing.Image)(resources.GetObject("newLineButton.Glyph")));
      this.newLineButton.Id = 73;
      this.newLineButton.Name = "newLineButton";
      this.newLineButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      this.newLineButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newLineButton_ItemClick);
      // 
      // styleButton
      // 
      this.styleButton.Caption = "Stil";
      this.styleButton.Id = 24;
      this.styleButton.Name = "styleButton";
      this.styleButton.Popup += new System.EventHandler(this.styleToolStripButton_DropDownOpening);
      // 
      // htmlStyleButton
      // 
      this.htmlStyleButton.Caption = "Format";
      this.htmlStyleButton.Id = 75;
      this.htmlStyleButton.MenuCaption = "Format";
      this.htmlStyleButton.Name = "htmlStyleButton";
      // 
      // fontFamilyButton
      // 
      this.fontFamilyButton.Caption = "Schriftart";
      this.fontFamilyButton.Id = 76;
      this.fontFamilyButton.MenuCaption = "Schriftart";
      this.fontFamilyButton.Name = "fontFamilyButton";
      toolTipTitleItem21.Text = "Schriftart";
      superToolTip22.Items.Add(toolTipTitleItem21);
      this.fontFamilyButton.SuperTip = superToolTip22;
      // 
      // fontSizeButton
      // 
      this.fontSizeButton.Caption = "Schriftgröße";
      this.fontSizeButton.Id = 77;
      this.fontSizeButton.MenuCaption = "Schriftgröße";
      this.fontSizeButton.Name = "fontSizeButton";
      toolTipTitleItem22.Text = "Schriftgröße";
      superToolTip23.Items.Add(toolTipTitleItem22);
      this.fontSizeButton.SuperTip = superToolTip23;
      // 
      // foregroundColorButton
      // 
      this.foregroundColorButton.Caption = "Textfarbe";
      this.foregroundColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("foregroundColorButton.Glyph")));
      this.foregroundColorButton.Id = 37;
      this.foregroundColorButton.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.noneForegroundColorButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.customForegroundColorButton)});
      this.foregroundColorButton.Name = "foregroundColorButton";
      this.foregroundColorButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Standard;
      this.foregroundColorButton.GetItemData += new System.EventHandler(this.foregroundColorButton_GetItemData);
      // 
      // noneForegroundColorButton
      // 
      this.noneForegroundColorButton.Caption = "Keine";
      this.noneForegroundColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("noneForegroundColorButton.Glyph")));
      this.noneForegroundColorButton.Id = 39;
      this.noneForegroundColorButton.Name = "noneForegroundColorButton";
      this.noneForegroundColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.noneForegroundColorButton_ItemClick);
      // 
      // customForegroundColorButton
      // 
      this.customForegroundColorButton.Caption = "Weitere Farben";
      this.customForegroundColorButton.Id = 40;
      this.customForegroundColorButton.Name = "customForegroundColorButton";
      this.customForegroundColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.customToolStripMenuItem_Click);
      // 
      // backgroundColorButton
      // 
      this.backgroundColorButton.Caption = "Hintergrundfarbe";
      this.backgroundColorButton.Glyph = ((System.Drawing.Image)(resources.GetObject("backgroundColorButton.Glyph")));
      this.backgroundColorButton.Id = 38;
      this.backgroundColorButton.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.backgroundColorNoneButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.cutomBackgroundColorButton)});
      this.backgroundColorButton.Name = "backgroundColorButton";
      this.backgroundColorButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Standard;
      this.backgroundColorButton.GetItemData += new System.EventHandler(this.backgroundColorButton_GetItemData);
      // 
      // backgroundColorNoneButton
      // 
      this.backgroundColorNoneButton.Caption = "Keine";
      this.backgroundColorNoneButton.Glyph = ((System.Drawing.Image)(resources.GetObject("backgroundColorNoneButton.Glyph")));
      this.backgroundColorNoneButton.Id = 62;
      this.backgroundColorNoneButton.Name = "backgroundColorNoneButton";
      this.backgroundColorNoneButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.backgroundColorNoneButton_ItemClick);
      // 
      // cutomBackgroundColorButton
      // 
      this.cutomBackgroundColorButton.Caption = "Weitere Farben";
      this.cutomBackgroundColorButton.Id = 78;
      this.cutomBackgroundColorButton.Name = "cutomBackgroundColorButton";
      this.cutomBackgroundColorButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cutomBackgroundColorButton_ItemClick);
      // 
      // spellCheckButton
      // 
      this.spellCheckButton.Caption = "Rechtschreibprüfung";
      this.spellCheckButton.Glyph = ((System.Drawing.Image)(resources.GetObject("spellCheckButton.Glyph")));
      this.spellCheckButton.Id = 19;
      this.spellCheckButton.Name = "spellCheckButton";
      this.spellCheckButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.spellCheckToolStripButton_Click);
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Size = new System.Drawing.Size(645, 62);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 319);
      this.barDockControlBottom.Size = new System.Drawing.Size(645, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 62);
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 257);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(645, 62);
      this.barDockControlRight.Size = new System.Drawing.Size(0, 257);
      // 
      // barButtonItem1
      // 
      this.barButtonItem1.Caption = "barButtonItem1";
      this.barButtonItem1.Id = 0;
      this.barButtonItem1.Name = "barButtonItem1";
      // 
      // webBrowserEditor
      // 
      this.webBrowserEditor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.webBrowserEditor.Location = new System.Drawing.Point(0, 63);
      this.webBrowserEditor.MinimumSize = new System.Drawing.Size(20, 20);
      this.webBrowserEditor.Name = "webBrowserEditor";
      this.webBrowserEditor.ScriptErrorsSuppressed = true;
      this.webBrowserEditor.Size = new System.Drawing.Size(645, 256);
      this.webBrowserEditor.TabIndex = 8;
      this.webBrowserEditor.WebBrowserShortcutsEnabled = false;
      // 
      // panelControl1
      // 
      this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelControl1.Appearance.Options.UseBackColor = true;
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelControl1.Location = new System.Drawing.Point(0, 62);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Padding = new System.Windows.Forms.Padding(9);
      this.panelControl1.Size = new System.Drawing.Size(645, 1);
      this.panelControl1.TabIndex = 13;
      // 
      // AdvancedHtmlEditorUserControl
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.webBrowserEditor);
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "AdvancedHtmlEditorUserControl";
      this.Size = new System.Drawing.Size(645, 319);
      this.Load += new System.EventHandler(this.AdvancedHtmlEditorUserControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.ResumeLayout(false);

		}

		#endregion
		private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager1;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBar mainToolBar;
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
    private DevExpress.XtraBars.BarSubItem foregroundColorButton;
    private DevExpress.XtraBars.BarSubItem backgroundColorButton;
    private DevExpress.XtraBars.BarButtonItem noneForegroundColorButton;
    private DevExpress.XtraBars.BarButtonItem customForegroundColorButton;
    private DevExpress.XtraBars.BarButtonItem backgroundColorNoneButton;
    private AdvancedExtendedWebBrowserEditorControlBase webBrowserEditor;
    private DevExpress.XtraBars.BarButtonItem newLineButton;
    private DevExpress.XtraBars.BarButtonItem kitchenSinkButton;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBar extendedToolBar;
    private DevExpress.XtraBars.BarSubItem htmlStyleButton;
    private DevExpress.XtraBars.BarSubItem fontFamilyButton;
    private DevExpress.XtraBars.BarSubItem fontSizeButton;
    private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
    private DevExpress.XtraBars.BarButtonItem cutomBackgroundColorButton;
    private DevExpress.XtraBars.BarButtonItem buttonInsertImage;
  }
}
