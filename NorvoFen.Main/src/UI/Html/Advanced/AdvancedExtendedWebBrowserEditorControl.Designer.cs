using System;
using System.Windows.Forms;
using NorvoFen.Main.UI.Html.Common;
using System.ComponentModel;
using System.Collections.Generic;

namespace NorvoFen.Main.UI.Html.Advanced
{
	public partial class AdvancedExtendedWebBrowserEditorControl : ExtendedWebBrowserEditorControlBase
	{
		private IContainer components;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem checkSpellingToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem cutToolStripMenuItem;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem orderedListToolStripMenuItem;
		private ToolStripMenuItem unorderedListToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem insertHyperlinkToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem imageToolStripMenuItem;
		private ToolStripMenuItem insertNewImageToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem imagePropertiesToolStripMenuItem;
		private ToolStripMenuItem tableToolStripMenuItem;
		private ToolStripMenuItem insertNewTableToolStripMenuItem;
		private ToolStripMenuItem insertRowBeforeCurrentRowToolStripMenuItem;
		private ToolStripMenuItem insertColumnBeforeCurrentColumnToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem addRowAfterTheLastTableRowToolStripMenuItem;
		private ToolStripMenuItem addColumnAfterTheLastTableColumnToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem tablePropertiesToolStripMenuItem;
		private ToolStripMenuItem rowPropertiesToolStripMenuItem;
		private ToolStripMenuItem columnPropertiesToolStripMenuItem;
		private ToolStripMenuItem cellPropertiesToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem deleteRowToolStripMenuItem;
		private ToolStripMenuItem deleteColumnToolStripMenuItem;
		private ToolStripMenuItem deleteTableToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem moreToolStripMenuItem;
		private ToolStripMenuItem boldToolStripMenuItem;
		private ToolStripMenuItem italicToolStripMenuItem;
		private ToolStripMenuItem underlineToolStripMenuItem;
		private ToolStripMenuItem strikethroughToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem undoToolStripMenuItem;
		private ToolStripMenuItem redoToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem justifyLeftToolStripMenuItem;
		private ToolStripMenuItem justifyCenterToolStripMenuItem;
		private ToolStripMenuItem justifyRightToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripMenuItem indentToolStripMenuItem;
		private ToolStripMenuItem outdentToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripMenuItem superscriptToolStripMenuItem;
		private ToolStripMenuItem subscriptToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator14;
		private ToolStripMenuItem showHTMLSourceToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator15;
		private ToolStripMenuItem replaceNonBreakingSpacesToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItem1;
		public AdvancedExtendedWebBrowserEditorControl()
		{
			InitializeComponent();
		}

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
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedExtendedWebBrowserEditorControl));
			contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
			checkSpellingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			orderedListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			unorderedListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			insertHyperlinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			insertNewImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			imagePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			tableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			insertNewTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			insertRowBeforeCurrentRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			insertColumnBeforeCurrentColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			addRowAfterTheLastTableRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			addColumnAfterTheLastTableColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			tablePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			rowPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			columnPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			cellPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			deleteColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			deleteTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			moreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			boldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			italicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			underlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			strikethroughToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			justifyLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			justifyCenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			justifyRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			indentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			outdentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			superscriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			subscriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			showHTMLSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			replaceNonBreakingSpacesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			contextMenu.SuspendLayout();
			SuspendLayout();
            
			contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
				this.checkSpellingToolStripMenuItem,
				this.toolStripSeparator1,
				this.cutToolStripMenuItem,
				this.copyToolStripMenuItem,
				this.pasteToolStripMenuItem,
				this.toolStripSeparator2,
				this.orderedListToolStripMenuItem,
				this.unorderedListToolStripMenuItem,
				this.toolStripSeparator3,
				this.insertHyperlinkToolStripMenuItem,
				this.toolStripSeparator4,
				this.imageToolStripMenuItem,
				this.tableToolStripMenuItem,
				this.toolStripSeparator5,				
                this.moreToolStripMenuItem});
			contextMenu.Name = "contextMenuStrip1";
			resources.ApplyResources(contextMenu, "contextMenu");
			contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            
			resources.ApplyResources(checkSpellingToolStripMenuItem, "checkSpellingToolStripMenuItem");
			checkSpellingToolStripMenuItem.Name = "checkSpellingToolStripMenuItem";
			checkSpellingToolStripMenuItem.Click += new System.EventHandler(this.checkSpellingToolStripMenuItem_Click);
			toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
			resources.ApplyResources(cutToolStripMenuItem, "cutToolStripMenuItem");
			cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
			resources.ApplyResources(copyToolStripMenuItem, "copyToolStripMenuItem");
			copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			resources.ApplyResources(pasteToolStripMenuItem, "pasteToolStripMenuItem");
			pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
			resources.ApplyResources(orderedListToolStripMenuItem, "orderedListToolStripMenuItem");
			orderedListToolStripMenuItem.Name = "orderedListToolStripMenuItem";
			orderedListToolStripMenuItem.Click += new System.EventHandler(this.orderedListToolStripMenuItem_Click);
			resources.ApplyResources(unorderedListToolStripMenuItem, "unorderedListToolStripMenuItem");
			unorderedListToolStripMenuItem.Name = "unorderedListToolStripMenuItem";
			unorderedListToolStripMenuItem.Click += new System.EventHandler(this.unorderedListToolStripMenuItem_Click);
			toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
			resources.ApplyResources(insertHyperlinkToolStripMenuItem, "insertHyperlinkToolStripMenuItem");
			insertHyperlinkToolStripMenuItem.Name = "insertHyperlinkToolStripMenuItem";
			insertHyperlinkToolStripMenuItem.Click += new System.EventHandler(this.insertHyperlinkToolStripMenuItem_Click);
			toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
			imageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{insertNewImageToolStripMenuItem, toolStripSeparator6, imagePropertiesToolStripMenuItem});
			imageToolStripMenuItem.Name = "imageToolStripMenuItem";
			resources.ApplyResources(imageToolStripMenuItem, "imageToolStripMenuItem");
			imageToolStripMenuItem.DropDownOpening += new System.EventHandler(this.imageToolStripMenuItem_DropDownOpening);
			resources.ApplyResources(insertNewImageToolStripMenuItem, "insertNewImageToolStripMenuItem");
			insertNewImageToolStripMenuItem.Name = "insertNewImageToolStripMenuItem";
			insertNewImageToolStripMenuItem.Click += new System.EventHandler(this.insertNewImageToolStripMenuItem_Click);
			toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(toolStripSeparator6, "toolStripSeparator6");
			resources.ApplyResources(imagePropertiesToolStripMenuItem, "imagePropertiesToolStripMenuItem");
			imagePropertiesToolStripMenuItem.Name = "imagePropertiesToolStripMenuItem";
			imagePropertiesToolStripMenuItem.Click += new System.EventHandler(this.imagePropertiesToolStripMenuItem_Click);
			tableToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{insertNewTableToolStripMenuItem, insertRowBeforeCurrentRowToolStripMenuItem, insertColumnBeforeCurrentColumnToolStripMenuItem, toolStripSeparator7, addRowAfterTheLastTableRowToolStripMenuItem, addColumnAfterTheLastTableColumnToolStripMenuItem, toolStripSeparator8, tablePropertiesToolStripMenuItem, rowPropertiesToolStripMenuItem, columnPropertiesToolStripMenuItem, cellPropertiesToolStripMenuItem, toolStripSeparator9, deleteRowToolStripMenuItem, deleteColumnToolStripMenuItem, deleteTableToolStripMenuItem});
			tableToolStripMenuItem.Name = "tableToolStripMenuItem";
			resources.ApplyResources(tableToolStripMenuItem, "tableToolStripMenuItem");
			tableToolStripMenuItem.DropDownOpening += new System.EventHandler(this.tableToolStripMenuItem_DropDownOpening);
			resources.ApplyResources(insertNewTableToolStripMenuItem, "insertNewTableToolStripMenuItem");
			insertNewTableToolStripMenuItem.Name = "insertNewTableToolStripMenuItem";
			insertNewTableToolStripMenuItem.Click += new System.EventHandler(this.insertNewTableToolStripMenuItem_Click);
			resources.ApplyResources(insertRowBeforeCurrentRowToolStripMenuItem, "insertRowBeforeCurrentRowToolStripMenuItem");
			insertRowBeforeCurrentRowToolStripMenuItem.Name = "insertRowBeforeCurrentRowToolStripMenuItem";
			insertRowBeforeCurrentRowToolStripMenuItem.Click += new System.EventHandler(this.insertRowBeforeCurrentRowToolStripMenuItem_Click);
			resources.ApplyResources(insertColumnBeforeCurrentColumnToolStripMenuItem, "insertColumnBeforeCurrentColumnToolStripMenuItem");
			insertColumnBeforeCurrentColumnToolStripMenuItem.Name = "insertColumnBeforeCurrentColumnToolStripMenuItem";
			insertColumnBeforeCurrentColumnToolStripMenuItem.Click += new System.EventHandler(this.insertColumnBeforeCurrentColumnToolStripMenuItem_Click);
			toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(toolStripSeparator7, "toolStripSeparator7");
			resources.ApplyResources(addRowAfterTheLastTableRowToolStripMenuItem, "addRowAfterTheLastTableRowToolStripMenuItem");
			addRowAfterTheLastTableRowToolStripMenuItem.Name = "addRowAfterTheLastTableRowToolStripMenuItem";
			addRowAfterTheLastTableRowToolStripMenuItem.Click += new System.EventHandler(this.addRowAfterTheLastTableRowToolStripMenuItem_Click);
			resources.ApplyResources(addColumnAfterTheLastTableColumnToolStripMenuItem, "addColumnAfterTheLastTableColumnToolStripMenuItem");
			addColumnAfterTheLastTableColumnToolStripMenuItem.Name = "addColumnAfterTheLastTableColumnToolStripMenuItem";
			addColumnAfterTheLastTableColumnToolStripMenuItem.Click += new System.EventHandler(this.addColumnAfterTheLastTableColumnToolStripMenuItem_Click);
			toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(toolStripSeparator8, "toolStripSeparator8");
			resources.ApplyResources(tablePropertiesToolStripMenuItem, "tablePropertiesToolStripMenuItem");
			tablePropertiesToolStripMenuItem.Name = "tablePropertiesToolStripMenuItem";
			tablePropertiesToolStripMenuItem.Click += new System.EventHandler(this.tablePropertiesToolStripMenuItem_Click);
			resources.ApplyResources(rowPropertiesToolStripMenuItem, "rowPropertiesToolStripMenuItem");
			rowPropertiesToolStripMenuItem.Name = "rowPropertiesToolStripMenuItem";
			rowPropertiesToolStripMenuItem.Click += new System.EventHandler(this.rowPropertiesToolStripMenuItem_Click);
			resources.ApplyResources(columnPropertiesToolStripMenuItem, "columnPropertiesToolStripMenuItem");
			columnPropertiesToolStripMenuItem.Name = "columnPropertiesToolStripMenuItem";
			columnPropertiesToolStripMenuItem.Click += new System.EventHandler(this.columnPropertiesToolStripMenuItem_Click);
			resources.ApplyResources(cellPropertiesToolStripMenuItem, "cellPropertiesToolStripMenuItem");
			cellPropertiesToolStripMenuItem.Name = "cellPropertiesToolStripMenuItem";
			cellPropertiesToolStripMenuItem.Click += new System.EventHandler(this.cellPropertiesToolStripMenuItem_Click);
			toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(toolStripSeparator9, "toolStripSeparator9");
			resources.ApplyResources(deleteRowToolStripMenuItem, "deleteRowToolStripMenuItem");
			deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
			deleteRowToolStripMenuItem.Click += new System.EventHandler(this.deleteRowToolStripMenuItem_Click);
			resources.ApplyResources(deleteColumnToolStripMenuItem, "deleteColumnToolStripMenuItem");
			deleteColumnToolStripMenuItem.Name = "deleteColumnToolStripMenuItem";
			deleteColumnToolStripMenuItem.Click += new System.EventHandler(this.deleteColumnToolStripMenuItem_Click);
			resources.ApplyResources(deleteTableToolStripMenuItem, "deleteTableToolStripMenuItem");
			deleteTableToolStripMenuItem.Name = "deleteTableToolStripMenuItem";
			deleteTableToolStripMenuItem.Click += new System.EventHandler(this.deleteTableToolStripMenuItem_Click);
			toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
			moreToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
				 this.boldToolStripMenuItem,
				 this.italicToolStripMenuItem,
				 this.underlineToolStripMenuItem,
				 this.strikethroughToolStripMenuItem,
				 this.toolStripSeparator10,
				 this.undoToolStripMenuItem,
				 this.redoToolStripMenuItem,
				 this.toolStripSeparator11,
				 this.justifyLeftToolStripMenuItem,
				 this.justifyCenterToolStripMenuItem,
				 this.justifyRightToolStripMenuItem,
				 this.toolStripSeparator12,
				 this.indentToolStripMenuItem,
				 this.outdentToolStripMenuItem,
				 this.toolStripSeparator13,
				 this.superscriptToolStripMenuItem,
				 this.subscriptToolStripMenuItem,
				 this.toolStripSeparator14,
				 this.showHTMLSourceToolStripMenuItem,
				 this.toolStripSeparator15,
				 toolStripMenuItem1
			});
			moreToolStripMenuItem.Name = "moreToolStripMenuItem";
			resources.ApplyResources(moreToolStripMenuItem, "moreToolStripMenuItem");
			moreToolStripMenuItem.DropDownOpening += new System.EventHandler(this.moreToolStripMenuItem_DropDownOpening);

			resources.ApplyResources(boldToolStripMenuItem, "boldToolStripMenuItem");
			boldToolStripMenuItem.Name = "boldToolStripMenuItem";
			boldToolStripMenuItem.Click += new System.EventHandler(this.boldToolStripMenuItem_Click);
			resources.ApplyResources(italicToolStripMenuItem, "italicToolStripMenuItem");
			italicToolStripMenuItem.Name = "italicToolStripMenuItem";
			italicToolStripMenuItem.Click += new System.EventHandler(this.italicToolStripMenuItem_Click);
			resources.ApplyResources(underlineToolStripMenuItem, "underlineToolStripMenuItem");
			underlineToolStripMenuItem.Name = "underlineToolStripMenuItem";
			underlineToolStripMenuItem.Click += new System.EventHandler(this.underlineToolStripMenuItem_Click);
			strikethroughToolStripMenuItem.Name = "strikethroughToolStripMenuItem";
			resources.ApplyResources(strikethroughToolStripMenuItem, "strikethroughToolStripMenuItem");
			strikethroughToolStripMenuItem.Click += new System.EventHandler(this.strikethroughToolStripMenuItem_Click);
			toolStripSeparator10.Name = "toolStripSeparator10";
			resources.ApplyResources(toolStripSeparator10, "toolStripSeparator10");
			resources.ApplyResources(undoToolStripMenuItem, "undoToolStripMenuItem");
			undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
			resources.ApplyResources(redoToolStripMenuItem, "redoToolStripMenuItem");
			redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
			toolStripSeparator11.Name = "toolStripSeparator11";
			resources.ApplyResources(toolStripSeparator11, "toolStripSeparator11");
			resources.ApplyResources(justifyLeftToolStripMenuItem, "justifyLeftToolStripMenuItem");
			justifyLeftToolStripMenuItem.Name = "justifyLeftToolStripMenuItem";
			justifyLeftToolStripMenuItem.Click += new System.EventHandler(this.justifyLeftToolStripMenuItem_Click);
			resources.ApplyResources(justifyCenterToolStripMenuItem, "justifyCenterToolStripMenuItem");
			justifyCenterToolStripMenuItem.Name = "justifyCenterToolStripMenuItem";
			justifyCenterToolStripMenuItem.Click += new System.EventHandler(this.justifyCenterToolStripMenuItem_Click);
			resources.ApplyResources(justifyRightToolStripMenuItem, "justifyRightToolStripMenuItem");
			justifyRightToolStripMenuItem.Name = "justifyRightToolStripMenuItem";
			justifyRightToolStripMenuItem.Click += new System.EventHandler(this.justifyRightToolStripMenuItem_Click);
			toolStripSeparator12.Name = "toolStripSeparator12";
			resources.ApplyResources(toolStripSeparator12, "toolStripSeparator12");
			resources.ApplyResources(indentToolStripMenuItem, "indentToolStripMenuItem");
			indentToolStripMenuItem.Name = "indentToolStripMenuItem";
			indentToolStripMenuItem.Click += new System.EventHandler(this.indentToolStripMenuItem_Click);
			resources.ApplyResources(outdentToolStripMenuItem, "outdentToolStripMenuItem");

			outdentToolStripMenuItem.Name = "outdentToolStripMenuItem";
			outdentToolStripMenuItem.Click += new System.EventHandler(this.outdentToolStripMenuItem_Click);
			toolStripSeparator13.Name = "toolStripSeparator13";
			resources.ApplyResources(toolStripSeparator13, "toolStripSeparator13");
			resources.ApplyResources(superscriptToolStripMenuItem, "superscriptToolStripMenuItem");
			superscriptToolStripMenuItem.Name = "superscriptToolStripMenuItem";
			superscriptToolStripMenuItem.Click += new System.EventHandler(this.superscriptToolStripMenuItem_Click);
			resources.ApplyResources(subscriptToolStripMenuItem, "subscriptToolStripMenuItem");
			subscriptToolStripMenuItem.Name = "subscriptToolStripMenuItem";
			subscriptToolStripMenuItem.Click += new System.EventHandler(this.subscriptToolStripMenuItem_Click);
			toolStripSeparator14.Name = "toolStripSeparator14";
			resources.ApplyResources(toolStripSeparator14, "toolStripSeparator14");
			resources.ApplyResources(showHTMLSourceToolStripMenuItem, "showHTMLSourceToolStripMenuItem");
			showHTMLSourceToolStripMenuItem.Name = "showHTMLSourceToolStripMenuItem";
			showHTMLSourceToolStripMenuItem.Click += new System.EventHandler(this.showHTMLSourceToolStripMenuItem_Click);
			toolStripSeparator15.Name = "toolStripSeparator15";
			resources.ApplyResources(toolStripSeparator15, "toolStripSeparator15");
			replaceNonBreakingSpacesToolStripMenuItem.Name = "replaceNonBreakingSpacesToolStripMenuItem";
			resources.ApplyResources(replaceNonBreakingSpacesToolStripMenuItem, "replaceNonBreakingSpacesToolStripMenuItem");
			toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
			toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);

			this.ContextMenuStrip = contextMenu;
			contextMenu.ResumeLayout(false);
			ResumeLayout(false);

		}
	}
}
