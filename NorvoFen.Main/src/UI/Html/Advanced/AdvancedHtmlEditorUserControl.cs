/*
 * Wraps a web-browser-based HTML editing control in a DevExpress toolbar and keeps the two in step
 * in both directions. Toolbar clicks and combo box changes run handlers that first ask the editor
 * whether the action is possible (the Can* properties) and only then call the matching Execute*
 * method or set a formatting property. In the other direction, the editor raises UINeedsUpdate,
 * which leads to DoUpdateUI; that refreshes every button's enabled and checked state and selects
 * the combo entries that match the current selection. The _isInsideUpdateUI flag keeps those
 * programmatic combo changes from being sent back to the editor as user edits, and the combo lists
 * must be filled by InitiallyFillLists before the refresh can select anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.Collections;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.Main.Code.AppHost;
using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.UI.Html.Advanced
{
	/// <summary>
	/// Represents an advanced HTML editor. The control features a toolbar-based user interface with WYSIWYG editing and support for Href-Links, tables and images.
	/// </summary>
	public partial class AdvancedHtmlEditorUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
	{
		#region Private Members

		/// <summary>
		/// Working area of the screen the control was on when it was built; captured once in the
		/// constructor and used only to decide when the toolbar wraps.
		/// </summary>
		private readonly Size _screenSize;
		/// <summary>
		/// Set when the window handle goes away so that Text no longer reads from the embedded
		/// browser.
		/// </summary>
		private bool _handleDestroyed;
		/// <summary>
		/// Ensures the template-based style entries are added to the style menu only on its first
		/// opening.
		/// </summary>
		private Boolean _everAdjustedStylesMenu = false;
		/// <summary>
		/// True only while DoUpdateUI runs, so the combo EditValueChanged handlers can tell
		/// programmatic selection from user choice.
		/// </summary>
		private Boolean _isInsideUpdateUI = false;

		#endregion

		#region Constructors

		public AdvancedHtmlEditorUserControl()
		{
			InitializeComponent();

			if (!this.DesignMode)
			{
				// This subscription is what drives every toolbar refresh; it and the screen size
				// are skipped in the designer, so _screenSize stays at its default there.
				this.webBrowserEditor.UINeedsUpdate += new EventHandler(WebBrowserEditor_UINeedsUpdate);
                this._screenSize = Screen.FromControl(this).WorkingArea.Size;
			}
		}


		/// <summary>
		/// Moves focus into the HTML document body so typing goes straight to the editable content;
		/// nothing happens if no document or body is loaded yet.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);

			if (this.webBrowserEditor != null && webBrowserEditor.Document != null && webBrowserEditor.Document.Body != null)
			{
				webBrowserEditor.Document.Body.Focus();
			}
		}


		#endregion

		#region Public Methods

		/// <summary>
		/// Refreshes toolbar state from the editor, but not in the designer, while the application
		/// host is exiting, or when the update controller declines this request.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information)
		{
			if (this.DesignMode)
				return;
			if (MainHost.Current.IsExiting)
				return;

            if (this.UuiController.ShouldProcess(information) == false)
                return;


		    try
		    {
                // Raised before the combo boxes get new values, so their change handlers return
                // early instead of reapplying the same formatting to the document.
                this._isInsideUpdateUI = true;
                base.DoUpdateUI(information);
		        this.UpdateEnabledDisabled();
                this.UpdateCheckedUnchecked();
                
		    }
		    finally
		    {
                // Reset in finally so that an exception during the refresh cannot leave the combo
                // boxes permanently ignoring user input.
                this._isInsideUpdateUI = false;
		    }
		}


		/// <summary>
		/// Builds the three combo lists as pairs of a display string and the value passed to the
		/// editor. Each list is cleared first, so repeated calls do not duplicate entries. Index 0
		/// of each list holds the empty-value standard entry, which is the fallback
		/// selectDropDownItemByText uses.
		/// </summary>
		public override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// format block
			htmlStyleComboBoxRepositoryItem.Items.Clear();
			// An empty format-block value stands for the normal style; the others are block tags
			// such as "<p>" that the style handler passes to FormatBlock unchanged.
			htmlStyleComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlStyleNormal, ""));
			htmlStyleComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlStyleParagraph, "<p>"));
			htmlStyleComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlStyleHeading1, "<h1>"));
			htmlStyleComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlStyleHeading2, "<h2>"));
			htmlStyleComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlStyleHeading3, "<h3>"));
			htmlStyleComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlStyleAddress, "<address>"));
			htmlStyleComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlStyleFormatted, "<pre>"));


			// fonts
			fontFamilyComboBoxRepositoryItem.Items.Clear();
			fontFamilyComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontFamilyStandard, ""));
			fontFamilyComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontFamilyArial, "Arial"));
			fontFamilyComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontFamilyCourierNew, "Courier new"));
			fontFamilyComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontFamilyGaramond, "Garamond"));
			fontFamilyComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontFamilyGeorgia, "Georgia"));
			fontFamilyComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontFamilyVerdana, "Verdana"));
			fontFamilyComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontFamilyTimes, "Times New Roman"));


			// font size
			fontSizeComboBoxRepositoryItem.Items.Clear();
			// Sizes are stored as the strings "1" to "7"; the size handler converts them to
			// integers, and UpdateCheckedUnchecked compares them against the editor's FontSize
			// formatted with the invariant culture.
			fontSizeComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontSizeStandard, ""));
			fontSizeComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontSize1, "1"));
			fontSizeComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontSize2, "2"));
			fontSizeComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontSize3, "3"));
			fontSizeComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontSize4, "4"));
			fontSizeComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontSize5, "5"));
			fontSizeComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontSize6, "6"));
			fontSizeComboBoxRepositoryItem.Items.Add(new Pair<string, string>(Main.Properties.Resources.Str_UIHtml_HtmlFontSize7, "7"));
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Passes straight through to the embedded editor with no local state.
		/// </summary>
		public string Language2
		{
			get
			{
				return this.webBrowserEditor.Language2;
			}
			set
			{
				this.webBrowserEditor.Language2 = value;
			}
		}


		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Set before the base call so that any Text read during handle teardown already
			// returns the empty string.
			this._handleDestroyed = true;

			base.OnHandleDestroyed(e);
		}


		/// <summary>
		/// Reads and writes the HTML through the editor's ControlValue; returns an empty string in
		/// the designer or once the handle is destroyed, instead of touching the browser.
		/// </summary>
		public override string Text
		{
			get
			{
				if (this.DesignMode)
					return "";
				if (this._handleDestroyed)
					return "";

				return ConvertHelper.ToString(this.webBrowserEditor.ControlValue);
			}
			set
			{
				if (this.DesignMode)
					return;

				this.webBrowserEditor.ControlValue = value;
			}
		}

        /// <summary>
        /// Returns the same editor instance as WebBrowserEditor.
        /// </summary>
        public AdvancedExtendedWebBrowserEditorControlBase WebBrowser
        {
            get
            {
                return this.webBrowserEditor;
            }
        }

		public AdvancedExtendedWebBrowserEditorControlBase WebBrowserEditor
		{
			get
			{
				return this.webBrowserEditor;
			}
		}

		#endregion


		/// <summary>
		/// See 'IGetSetValue.ControlValue'.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Object ControlValue
		{
			// Returns null in the designer; otherwise the value comes from the embedded editor.
			get
			{
				if (this.DesignMode)
					return null;

				return this.webBrowserEditor.ControlValue;
			}
			set
			{
				if (this.DesignMode)
					return;

				this.webBrowserEditor.ControlValue = value;
			}
		}

		/// <summary>
		/// The modified flag lives entirely in the embedded editor; setting it here writes through
		/// to it.
		/// </summary>
		public bool IsModified
		{
			get
			{
				return webBrowserEditor.IsModified;
			}
			set
			{
				webBrowserEditor.IsModified = value;
			}
		}

		#region Private Methods

		/// <summary>
		/// Copies each Can* capability of the editor onto the matching toolbar item. The style and
		/// edit drop-downs are disabled whenever the editor is in source view.
		/// </summary>
		private void UpdateEnabledDisabled()
		{
			// stylebutton
			styleButton.Enabled = this.webBrowserEditor.IsSourceView == false;
			editDropDownButton.Enabled = this.webBrowserEditor.IsSourceView == false;


			// menu buttons
			spellCheckButton.Enabled = this.webBrowserEditor.CanSpellCheck;


			// tool strip buttons
			undoButton.Enabled = this.webBrowserEditor.CanUndo;
			boldButton.Enabled = this.webBrowserEditor.CanBold;
			italicButton.Enabled = this.webBrowserEditor.CanItalic;
			underlineButton.Enabled = this.webBrowserEditor.CanUnderline;
			justifyLeftButton.Enabled = this.webBrowserEditor.CanJustifyLeft;
			centerButton.Enabled = this.webBrowserEditor.CanJustifyCenter;
			justifyRightButton.Enabled = this.webBrowserEditor.CanJustifyRight;
			justifyFullButton.Enabled = this.webBrowserEditor.CanJustifyAll;
			insertImageButton.Enabled = this.webBrowserEditor.CanInsertExistingImage;
			importImageButton.Enabled = this.webBrowserEditor.CanInsertImportImage;
			// The image sub-menu stays enabled when at least one of its two entries can run, so a
			// single available action is still reachable.
			insertImageMenuButton.Enabled = this.insertImageButton.Enabled || this.importImageButton.Enabled;
			insertTableButton.Enabled = this.webBrowserEditor.CanInsertTable;
			orderedListButton.Enabled = this.webBrowserEditor.CanOrderedList;
			unorderedListButton.Enabled = this.webBrowserEditor.CanUnorderedList;
			outdentButton.Enabled = this.webBrowserEditor.CanOutdent;
			indentButton.Enabled = this.webBrowserEditor.CanIndent;
			insertHyperlinkButton.Enabled = this.webBrowserEditor.CanInsertHyperlink;
			showHideSourceButton.Enabled = this.webBrowserEditor.CanToggleSourceView;
			subscriptButton.Enabled = this.webBrowserEditor.CanSubscript;
			superscriptButton.Enabled = this.webBrowserEditor.CanSuperscript;
			strikeThroughButton.Enabled = this.webBrowserEditor.CanStrikeThrough;

			htmlStyleComboBox.Enabled = this.webBrowserEditor.CanFormatBlock;
			fontSizeComboBox.Enabled = this.webBrowserEditor.CanFontSize;
			fontFamilyComboBox.Enabled = this.webBrowserEditor.CanFontName;
			foregroundColorButton.Enabled = this.webBrowserEditor.CanForegroundColor;
			backgroundColorButton.Enabled = this.webBrowserEditor.CanBackgroundColor;
		}
        /// <summary>
        /// Mirrors the editor's current formatting state onto the check buttons and combo boxes.
        /// For example, with the caret in bold, centered text the bold and center buttons become
        /// checked while the other alignment buttons are cleared.
        /// </summary>
        private void UpdateCheckedUnchecked()
		{
			if (this.DesignMode)
				return;


            boldButton.Checked          = webBrowserEditor.IsBold;
			italicButton.Checked        = webBrowserEditor.IsItalic;
			underlineButton.Checked     = webBrowserEditor.IsUnderline;
			justifyLeftButton.Checked   = webBrowserEditor.IsJustifyLeft;
			centerButton.Checked        = webBrowserEditor.IsJustifyCenter;
			justifyRightButton.Checked  = webBrowserEditor.IsJustifyRight;
			justifyFullButton .Checked  = webBrowserEditor.IsJustifyAll;
			orderedListButton.Checked   = webBrowserEditor.IsOrderedList;
			unorderedListButton.Checked = webBrowserEditor.IsUnorderedList;

			showHideSourceButton.Checked = webBrowserEditor.IsSourceView;
			subscriptButton.Checked = webBrowserEditor.IsSubscript;
			superscriptButton.Checked = webBrowserEditor.IsSuperscript;
			strikeThroughButton.Checked = webBrowserEditor.IsStrikeThrough;

            selectDropDownItemByText(htmlStyleComboBox, htmlStyleComboBoxRepositoryItem, webBrowserEditor.FormatBlock, 0);
            // FontSize is formatted with the invariant culture so that a size of 3 becomes "3" and
            // matches the stored item value.
            selectDropDownItemByText(fontSizeComboBox, fontSizeComboBoxRepositoryItem, webBrowserEditor.FontSize.ToString(CultureInfo.InvariantCulture), 0);
            selectDropDownItemByText(fontFamilyComboBox, fontFamilyComboBoxRepositoryItem, webBrowserEditor.FontName, 0);
		}
        /// <summary>
        /// Hides the formatting drop-downs, combo boxes and color menus and leaves the basic
        /// buttons. UpdateEnabledDisabled still sets the Enabled state of the hidden items, but
        /// they stay invisible.
        /// </summary>
        public void SwitchToSimpleMode()
        {
            this.editDropDownButton.Visibility = BarItemVisibility.Never;
            this.htmlStyleComboBox.Visibility = BarItemVisibility.Never;
            this.fontSizeComboBox.Visibility = BarItemVisibility.Never;
            this.fontFamilyComboBox.Visibility = BarItemVisibility.Never;
            this.foregroundColorButton.Visibility = BarItemVisibility.Never;
            this.backgroundColorButton.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Chooses the combo entry for an editor value in three passes: a case-insensitive exact
        /// match on Value or Name, then a case-insensitive prefix match on either, then the item at
        /// defaultIndex. A null text skips straight to the default. An empty text that matches
        /// nothing exactly takes the first item with a non-null Value or Name, because any string
        /// starts with the empty string. The list must already be filled, since the fallback
        /// indexes into it.
        /// </summary>
        private static void selectDropDownItemByText(BarEditItem barItem, RepositoryItemComboBox comboBox, String text, int defaultIndex)
        {
            if (text != null)
            {
                foreach (Pair<String, String> currentItem in comboBox.Items)
                {
                    if (string.Compare(currentItem.Value, text, StringComparison.OrdinalIgnoreCase) == 0 
                        || string.Compare(currentItem.Name, text, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Setting EditValue raises EditValueChanged; the caller's
                        // _isInsideUpdateUI flag is what stops that from writing back to the
                        // editor.
                        barItem.EditValue = currentItem;
                        return;
                    }
                }
                foreach (Pair<String, String> currentItem in comboBox.Items)
                {
                    if ((currentItem.Value != null && currentItem.Value.StartsWith(text, StringComparison.OrdinalIgnoreCase))
                        || (currentItem.Name != null && currentItem.Name.StartsWith(text, StringComparison.OrdinalIgnoreCase)))
                    {
                        barItem.EditValue = currentItem;
                        return;
                    }
                }
                
            }
            barItem.EditValue = comboBox.Items[defaultIndex];
        }

		#endregion

		/// <summary>
		/// Fills the lists at load time so the first refresh can find entries to select.
		/// </summary>
		private void AdvancedHtmlEditorUserControl_Load(Object sender, EventArgs e)
		{
			if (!this.DesignMode)
				this.InitiallyFillLists();
		}


        /// <summary>
        /// Requests a full refresh with no specific information whenever the editor reports a
        /// change in selection or state.
        /// </summary>
        private void WebBrowserEditor_UINeedsUpdate(object sender, EventArgs e)
        {
			this.PerformUpdateUI(null);
        }


		/// <summary>
		/// Each toolbar handler follows the same pattern: it checks the editor's matching Can*
		/// property again before executing, so a click that arrives after the state changed does
		/// nothing.
		/// </summary>
		private void spellCheckToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanSpellCheck)
			{
				this.webBrowserEditor.ExecuteSpellCheck(true);
			}
		}

		private void cutToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanCut)
			{
				this.webBrowserEditor.ExecuteCut();
			}
		}

		private void copyToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanCopy)
			{
				this.webBrowserEditor.ExecuteCopy();
			}
		}

		private void pasteToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanPaste)
			{
				this.webBrowserEditor.ExecutePaste();
			}
		}

		private void undoToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanUndo)
			{
				this.webBrowserEditor.ExecuteUndo();
			}
		}

		private void redoToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanRedo)
			{
				this.webBrowserEditor.ExecuteRedo();
			}
		}

		private void boldToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanBold)
			{
				this.webBrowserEditor.ExecuteBold();
			}
		}
		private void italicToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanItalic)
			{
				this.webBrowserEditor.ExecuteItalic();
			}
		}
		private void underlineToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanUnderline)
			{
				this.webBrowserEditor.ExecuteUnderline();
			}
		}
		private void justifyLeftToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanJustifyLeft)
			{
				this.webBrowserEditor.ExecuteJustifyLeft();
			}
		}
		private void justifyCenterToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanJustifyCenter)
			{
				this.webBrowserEditor.ExecuteJustifyCenter();
			}
		}
		private void justifyRightToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanJustifyRight)
			{
				this.webBrowserEditor.ExecuteJustifyRight();
			}
		}
		private void insertImageToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanInsertExistingImage)
			{
				this.webBrowserEditor.ExecuteInsertExistingImage();
			}
		}
		private void insertTableToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanInsertTable)
			{
				this.webBrowserEditor.ExecuteInsertTable();
			}
		}
		private void orderedListToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanOrderedList)
			{
				this.webBrowserEditor.ExecuteOrderedList();
			}
		}
		private void unorderedListToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (webBrowserEditor.CanUnorderedList)
			{
				webBrowserEditor.ExecuteUnorderedList();
			}
		}
		private void outdentToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanOutdent)
			{
				this.webBrowserEditor.ExecuteOutdent();
			}
		}
		private void indentToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanIndent)
			{
				this.webBrowserEditor.ExecuteIndent();
			}
		}
		private void insertHyperlinkToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanInsertHyperlink)
			{
				this.webBrowserEditor.FormatHyperlink();
			}
		}
		private void showHtmlSourceToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (webBrowserEditor.CanToggleSourceView)
			{
				webBrowserEditor.ToggleSourceView();
			}
		}


		/// <summary>
		/// Unlike the other handlers, this one calls the editor without checking a capability
		/// first.
		/// </summary>
		private void removeallFormattingToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
		    this.webBrowserEditor.RemoveAllFormattingIntelli();
		}


		/// <summary>
		/// Runs when the style sub-menu pops up, but does its work only the first time. The flag is
		/// set before the template lookup, so a null or empty result is not retried on later
		/// openings.
		/// </summary>
		private void styleToolStripButton_DropDownOpening(Object sender, EventArgs e)
		{
			if (this._everAdjustedStylesMenu == false)
			{
				this._everAdjustedStylesMenu = true;

				// The names come from the primary template project's tag template manager,
				// filtered to the HTML style type.
				String[] htmlStyleNames = MainHost.Current.WebProject.SettingsTemplateLink.PrimaryTemplateProject.TagTemplateManager.GetTagTemplateNamesByType(NorvoFen.RuntimeBusinessLogic.Template.Core.Entities.TagTemplate.HtmlStyleType);
				if (htmlStyleNames != null && htmlStyleNames.Length > 0)
				{
					foreach (String name in htmlStyleNames)
					{
						// Copied into a loop-local variable so each menu item's delegate captures
						// its own name rather than the shared loop variable.
						String name1 = name;

						BarButtonItem newItem = new BarButtonItem { Caption = name1 };
						newItem.ItemClick += delegate
						                      	{
						                      		// The template is looked up again by name on every
						                      		// click, so it must still exist at that moment; if
						                      		// the lookup yields null or empty, the click does
						                      		// nothing.
						                      		var tagTemplate = MainHost.Current.WebProject.SettingsTemplateLink.PrimaryTemplateProject.TagTemplateManager.GetTagTemplateByName(name1);
						                      		if (EmptyHelper.IsNullOrEmpty(tagTemplate) == false)
						                      		{
						                      			String startStyle = tagTemplate.StartTagCode;
						                      			String endStyle = tagTemplate.EndTagCode;
						                      			// Wraps the current selection in the template's
						                      			// start and end tag code, then refreshes the toolbar
						                      			// so its state reflects the new markup.
						                      			webBrowserEditor.AddToCurrentTextSelectionIntelli(startStyle, endStyle);

						                      			PerformUpdateUI(null);
						                      		}
						                      	};
						styleButton.ItemLinks.Add(newItem);
					}
				}
			}
		}


		private void subscriptToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanSubscript)
			{
				this.webBrowserEditor.ExecuteSubscript();
			}
		}


		private void superscriptToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanSuperscript)
			{
				this.webBrowserEditor.ExecuteSuperscript();
			}
		}


		private void strikethroughToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanStrikeThrough)
			{
				this.webBrowserEditor.ExecuteStrikeThrough();
			}
		}


		/// <summary>
		/// Ignored during DoUpdateUI; otherwise the chosen pair's Second value, such as
		/// "&lt;h1&gt;" or the empty normal style, becomes the editor's format block.
		/// </summary>
		private void htmlStyleComboBoxRepositoryItem_SelectedIndexChanged(Object sender, EventArgs e)
		{
			if (_isInsideUpdateUI)
				return;

			if (this.webBrowserEditor.CanFormatBlock)
			{
				// The cast relies on every list entry being a Pair<String, String>, as
				// InitiallyFillLists adds them.
				Pair<String, String> item = (Pair<String, String>)this.htmlStyleComboBox.EditValue;
				this.webBrowserEditor.FormatBlock = item.Second;
			}
		}


		private void fontFamilyToolStripComboBox_SelectedIndexChanged(Object sender, EventArgs e)
		{
			if (_isInsideUpdateUI)
				return;

			if (this.webBrowserEditor.CanFontName)
			{
				Pair<String, String> item = (Pair<String, String>)this.fontFamilyComboBox.EditValue;
				// The empty standard entry passes an empty font name to the editor.
				this.webBrowserEditor.FontName = item.Second;
			}
		}


		private void fontSizeToolStripComboBox_SelectedIndexChanged(Object sender, EventArgs e)
		{
			if (_isInsideUpdateUI)
				return;

			if (this.webBrowserEditor.CanFontSize)
			{
				Pair<String, String> item = (Pair<String, String>)this.fontSizeComboBox.EditValue;
				// The stored string is converted to an integer, so the entry "5" sets FontSize to
				// 5.
				this.webBrowserEditor.FontSize = ConvertHelper.ToInt32(item.Second);
			}
		}


		/// <summary>
		/// The color comes from the clicked item's Tag string set in the designer, for example
		/// "#FF0000"; an item without a string Tag gives null.
		/// </summary>
		private void genericBackgroundColorToolStripMenuItem_Click(object sender, ItemClickEventArgs e) 
		{
			if (this.webBrowserEditor.CanBackgroundColor)
			{
				this.webBrowserEditor.BackgroundColor = e.Item.Tag as String;
			}
		}

		private void genericForegroundColorToolStripMenuItem_Click(object sender, ItemClickEventArgs e) 
		{
			if (this.webBrowserEditor.CanForegroundColor)
			{
				this.webBrowserEditor.ForegroundColor = e.Item.Tag as String;
			}
		}

		/// <summary>
		/// Opens a color dialog preset to the current foreground color and applies the color the
		/// user picks.
		/// </summary>
		private void customToolStripMenuItem_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanForegroundColor)
			{
				using (ColorDialog dialog = new ColorDialog())
				{
					String c = webBrowserEditor.ForegroundColor;
					if (string.IsNullOrEmpty(c) == false)
					{
						// A preset is used only when the color has exactly six characters after
						// removing leading '#' and surrounding spaces; values such as color names
						// are ignored and the dialog keeps its default.
						if (c.TrimStart('#').Trim().Length == 6)
						{
							c = c.TrimStart('#').Trim();
							// Each pair of hex digits becomes one channel; for "#FF8000" this
							// gives r = 255, g = 128, b = 0.
							int r = Convert.ToInt32(c.Substring(0, 2), 16);
							int g = Convert.ToInt32(c.Substring(2, 2), 16);
							int b = Convert.ToInt32(c.Substring(4, 2), 16);

							dialog.Color = Color.FromArgb(r, g, b);
						}
					}


					dialog.AllowFullOpen = true;
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						String hexColor = String.Empty;
						// Each channel is formatted as two uppercase hex digits with no '#'
						// prefix, so the color 255, 128, 0 is written as "FF8000".
						hexColor = dialog.Color.R.ToString("X2") + dialog.Color.G.ToString("X2") + dialog.Color.B.ToString("X2");
						this.webBrowserEditor.ForegroundColor = hexColor;
					}
				}
			}
		}


		private void justifyAllToolStripButton_Click(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanJustifyAll)
			{
				this.webBrowserEditor.ExecuteJustifyAll();
			}
		}


		private void noneForegroundColorButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanForegroundColor)
			{
				// Clears the foreground color by setting the named color "windowtext" rather than
				// one of the palette values.
				this.webBrowserEditor.ForegroundColor = "windowtext";
			}
		}


		private void backgroundColorNoneButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanBackgroundColor)
			{
				// The background is first set to an empty string and then to "transparent", so
				// "transparent" is the value left on the editor.
				this.webBrowserEditor.BackgroundColor = string.Empty;
				this.webBrowserEditor.BackgroundColor = "transparent";
			}
		}

        private void AdvancedHtmlEditorUserControl_SizeChanged(object sender, EventArgs e)
        {
            // The toolbar wraps onto several rows only when the control is tall enough (over 60%
            // of the screen height or over 300 pixels) and wide enough (over 70% of the screen
            // width or over 600 pixels). For example, on a 1920 by 1040 working area, a 800 by 400
            // control wraps (400 > 300 and 800 > 600), but a 800 by 250 control does not, because
            // 250 is under 300 and only about 24% of 1040.
            this.mainToolBar.OptionsBar.MultiLine = ((float)this.Height / (float)_screenSize.Height > 0.6 || this.Height > 300) &&
                                                    ((float)this.Width / (float)_screenSize.Width > 0.7 || this.Width > 600);
        }

		/// <summary>
		/// Wired to the import-image entry of the image sub-menu; the separate existing-image entry
		/// uses insertImageToolStripButton_Click.
		/// </summary>
		private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.webBrowserEditor.CanInsertImportImage)
			{
				this.webBrowserEditor.ExecuteInsertImportImage();
			}
		}
        /// <summary>
        /// Wired to the new-line button, which the designer binds to the F1 shortcut while showing
        /// a different shortcut text; the insert runs only when the editor allows it.
        /// </summary>
        private void newLineButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.webBrowserEditor.CanInsertNewLine)
            {
                this.webBrowserEditor.ExecuteInsertNewLine();
            }
        }
	}
}
