/*
 * Puts a browser-based HTML editor under two DevExpress toolbars and keeps the toolbars in step
 * with the editor. After Load, InitiallyFillLists builds the menus whose entries are created at
 * run time: block formats, font families, font sizes, plus any extra buttons passed to
 * SetAdditionalToolBarButtons. Each click first checks the matching Can* flag on webBrowserEditor,
 * then calls an Execute* method or sets a property on it. When the editor raises UINeedsUpdate,
 * PerformUpdateUI leads to DoUpdateUI, which copies the editor's enabled and checked state back
 * onto the buttons. While DoUpdateUI runs, the _isInsideUpdateUI flag makes the menu-entry click
 * handlers ignore clicks. Whether the extended toolbar is shown is saved between sessions through
 * PersistanceHelper.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EltaTor.Common;
using EltaTor.Common.Collections;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Html.Common;
using NorvoFen.Main.Layout.Fonts.Selection;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlEditorToolbarButtons;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.HtmlFragments;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

#endregion

namespace NorvoFen.Main.Html.Advanced {
  public partial class AdvancedHtmlEditorUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware {
    /// <summary>
    /// Holds the kitchen-sink button caption from the designer, captured in the constructor.
    /// updateExtendedToolBarVisibility puts it back when the extended toolbar is hidden.
    /// </summary>
    private readonly string _initialKitchenSinkButtonCaption;
    /// <summary>
    /// Set the first time checkFillStyles runs, so the style menu is filled from HTML fragments
    /// once per control.
    /// </summary>
    private bool _everAdjustedStylesMenu;
    /// <summary>
    /// Set in OnHandleDestroyed; from then on the Text getter returns an empty string and no longer
    /// reads the browser.
    /// </summary>
    private bool _handleDestroyed;
    /// <summary>
    /// True only while DoUpdateUI runs. The click handlers of the format, font and size entries
    /// return at once while it is set, so a refresh cannot feed a value back into the editor.
    /// </summary>
    private bool _isInsideUpdateUI;
    /// <summary>
    /// Makes editDropDownButton_GetItemData fill the style menu and choose its visibility only on
    /// the first popup.
    /// </summary>
    private bool _everCheckedStyles;
    /// <summary>
    /// Handles the extra toolbar buttons set through SetAdditionalToolBarButtons; DoUpdateUI
    /// refreshes them together with the built-in buttons.
    /// </summary>
    private readonly AdditionalToolBarButtonsController _additionalToolBarButtonsController = new AdditionalToolBarButtonsController();
    /// <summary>
    /// Each color menu has its own filler instance, so the text and background palettes are handled
    /// separately.
    /// </summary>
    private readonly ColorMenuPopupFiller _foregroundMenuPopupFiller = new ColorMenuPopupFiller();
    private readonly ColorMenuPopupFiller _backgroundMenuPopupFiller = new ColorMenuPopupFiller();

    public AdvancedHtmlEditorUserControl() {
      InitializeComponent();

      // The event wiring, caption capture and border color are applied only outside the designer.
      if (!DesignMode) {
        webBrowserEditor.UINeedsUpdate += WebBrowserEditor_UINeedsUpdate;
        this._initialKitchenSinkButtonCaption = kitchenSinkButton.Caption;
        this.panelControl1.BackColor = SkinHelper.FormElementThinBorderColor;
      }
    }

    /// <summary>
    /// Attaches the given buttons to both toolbars through the shared bar manager and connects them
    /// to the editor. They take part in later refreshes through
    /// _additionalToolBarButtonsController.DoUpdateUI.
    /// </summary>
    public void SetAdditionalToolBarButtons(PreparedEditorToolBarButton[] buttons) {
      _additionalToolBarButtonsController.Connect(this.webBrowserEditor, this.barManager1, new[] { mainToolBar, extendedToolBar }, buttons);
    }

    /// <summary>
    /// Passes straight through to the editor control; this control stores nothing itself.
    /// </summary>
    public string Language2 {
      get { return webBrowserEditor.Language2; }
      set { webBrowserEditor.Language2 = value; }
    }

    /// <summary>
    /// Reads and writes the editor's value through IGetSetValue instead of the base Text.
    /// </summary>
    public override string Text {
      get {
        // Once the handle is destroyed the browser is no longer queried; an empty string is
        // returned instead.
        if (DesignMode || _handleDestroyed)
          return string.Empty;

        // ConvertHelper turns the object value into the string returned here.
        return ConvertHelper.ToString(((IGetSetValue) webBrowserEditor).ControlValue);
      }
      set {
        if (!DesignMode)
          ((IGetSetValue) webBrowserEditor).ControlValue = value;
      }
    }

    /// <summary>
    /// Gives callers direct access to the embedded editor and is hidden from the designer and from
    /// serialization.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public AdvancedExtendedWebBrowserEditorControlBase WebBrowser {
      get { return this.webBrowserEditor; }
    }

    /// <summary>
    /// IGetSetValue
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public object ControlValue {
      // In the designer this returns null instead of going to the browser control.
      get {
        if (DesignMode)
          return null;

        return ((IGetSetValue) webBrowserEditor).ControlValue;
      }
      set {
        if (!DesignMode)
          ((IGetSetValue) webBrowserEditor).ControlValue = value;
      }
    }

    /// <summary>
    /// Raised only from the IsModified setter when the value set is true.
    /// </summary>
    public event EventHandler ContentChanged;

    /// <summary>
    /// IModifyAware
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool IsModified {
      get {
        if (DesignMode)
          return false;

        return ((IModifyAware) webBrowserEditor).IsModified;
      }
      // Passes the flag to the editor. Setting true also raises ContentChanged; setting false
      // raises nothing.
      set {
        if (!DesignMode) {
          ((IModifyAware) webBrowserEditor).IsModified = value;

          if (value)
            this.ContentChanged?.Invoke(this, EventArgs.Empty);
        }
      }
    }

    protected override void OnGotFocus(EventArgs e) {
      base.OnGotFocus(e);

      // Moves focus into the HTML body. The null-conditional chain makes this do nothing while no
      // document or body exists yet.
      if (!DesignMode)
        webBrowserEditor?.Document?.Body?.Focus();
    }

    /// <summary>
    /// Refreshes button state from the editor. It leaves early in the designer, while the
    /// application is exiting, or when UuiController rejects this request.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information) {
      if (DesignMode)
        return;

      if (MainHost.Instance.IsExiting)
        return;

      if (!UuiController.ShouldProcess(information))
        return;

      // Setting the flag first means any click raised during the refresh is ignored by the
      // menu-entry handlers.
      _isInsideUpdateUI = true;
      try {
        base.DoUpdateUI(information);

        // Button state is read from the editor only after it has loaded; before that the buttons
        // keep their previous state.
        if (webBrowserEditor.IsLoaded) {
          UpdateEnabledDisabled();
          UpdateCheckedUnchecked();

          _additionalToolBarButtonsController.DoUpdateUI();
        }
      }
      finally {
        // Clearing the flag in finally matters: if it stayed set after an exception, every later
        // click on a format, font or size entry would be ignored.
        _isInsideUpdateUI = false;
      }
    }

    /// <summary>
    /// Fills the background color popup with a fixed palette. The callback checks
    /// CanBackgroundColor again when a color is picked, because editor state may have changed since
    /// the popup opened.
    /// </summary>
    private void backgroundColorButton_GetItemData(object sender, EventArgs e) {
      _backgroundMenuPopupFiller.CheckFill(backgroundColorButton, color => {
                                                                    if (webBrowserEditor.CanBackgroundColor)
                                                                      webBrowserEditor.BackgroundColor = color;
                                                                  },
        Color.Red,
        Color.FromArgb(255, 153, 0),
        Color.FromArgb(153, 204, 0),
        Color.FromArgb(51, 153, 102),
        Color.FromArgb(51, 204, 204),
        Color.FromArgb(51, 102, 255),
        Color.FromArgb(153, 153, 153),
        Color.FromArgb(192, 192, 192),
        Color.FromArgb(255, 0, 255),
        Color.FromArgb(255, 204, 0),
        Color.FromArgb(255, 255, 0),
        Color.FromArgb(0, 255, 0),
        Color.FromArgb(0, 255, 255),
        Color.FromArgb(255, 153, 204),
        Color.FromArgb(255, 204, 153),
        Color.FromArgb(255, 255, 153),
        Color.FromArgb(204, 255, 204),
        Color.FromArgb(204, 255, 255),
        Color.FromArgb(153, 204, 255),
        Color.FromArgb(204, 153, 255));
    }

    /// <summary>
    /// Same pattern as the background popup, with its own palette and with CanForegroundColor
    /// checked when a color is picked.
    /// </summary>
    private void foregroundColorButton_GetItemData(object sender, EventArgs e) {
      _foregroundMenuPopupFiller.CheckFill(foregroundColorButton, color => {
                                                                    if (webBrowserEditor.CanForegroundColor)
                                                                      webBrowserEditor.ForegroundColor = color;
                                                                  },
        Color.Black,
        Color.
          FromArgb(0, 51, 0),
        Color.
          FromArgb(0, 0, 128),
        Color.
          FromArgb(51, 51, 51),
        Color.
          FromArgb(128, 0, 0),
        Color.
          FromArgb(255, 102, 0),
        Color.
          FromArgb(128, 128, 0),
        Color.
          FromArgb(0, 128, 0),
        Color.
          FromArgb(0, 128, 128),
        Color.
          FromArgb(0, 0, 255),
        Color.
          FromArgb(128, 128, 128),
        Color.
          FromArgb(255, 0, 0),
        Color.
          FromArgb(255, 153, 0),
        Color.
          FromArgb(153, 204, 0),
        Color.
          FromArgb(51, 204, 204),
        Color.
          FromArgb(51, 102, 255),
        Color.
          FromArgb(128, 0, 128),
        Color.
          FromArgb(153, 153, 153),
        Color.
          FromArgb(255, 0, 255),
        Color.
          FromArgb(255, 204, 0),
        Color.
          FromArgb(0, 255, 0),
        Color.
          FromArgb(192, 192, 192));

    }

    /// <summary>
    /// Called from the Load handler. It builds the menu entries that the designer does not create
    /// and restores whether the extended toolbar is shown.
    /// </summary>
    public override void InitiallyFillLists() {
      base.InitiallyFillLists();
      // Forces the bar manager to initialize and create its links before ItemLinks are added to
      // the submenus below.
      barManager1.ForceInitialize();
      barManager1.ForceLinkCreate();

      // Each pair is a caption and the block tag that is passed to FormatBlock when the entry is
      // clicked.
      var styles = new[] {
        new MyTuple<string, string>(Resources.Str_UIHtml_HtmlStyleParagraph, "<p>"),
        new MyTuple<string, string>(Resources.Str_UIHtml_HtmlStyleHeading1, "<h1>"),
        new MyTuple<string, string>(Resources.Str_UIHtml_HtmlStyleHeading2, "<h2>"),
        new MyTuple<string, string>(Resources.Str_UIHtml_HtmlStyleHeading3, "<h3>"),
        new MyTuple<string, string>(Resources.Str_UIHtml_HtmlStyleFormatted, "<pre>")
      };
      foreach (var style in styles) {
        // GroupIndex 1 puts the format entries in one radio group, separate from font families (2)
        // and sizes (3), so checking one entry unchecks the others in the same menu.
        var button = new BarCheckItem { Caption = style.Item1, Tag = style.Item2, Checked = false, GroupIndex = 1 };
        button.ItemClick += (a, b) => {
                              // Outside a refresh, a click checks this entry, applies the tag if
                              // the editor allows it, and then asks for a refresh so every button
                              // reflects the new selection.
                              if (!this._isInsideUpdateUI) {
                                button.Checked = true;
                                if (webBrowserEditor.CanFormatBlock)
                                  webBrowserEditor.FormatBlock = style.Item2;

                                PerformUpdateUI(null);
                              }
                            };
        htmlStyleButton.ItemLinks.Add(button);
      }

      refillFontFamiliesList(null);

      // The Standard entry has an empty tag, which becomes a null FontSize and so clears the size;
      // the others hold "1" to "7" as text.
      var sizes = new[] {
        new MyTuple<string, string>(Resources.Str_UIHtml_HtmlFontSizeStandard, string.Empty),
        new MyTuple<string, string>(space(Resources.Str_UIHtml_HtmlFontSize1), "1"),
        new MyTuple<string, string>(space(Resources.Str_UIHtml_HtmlFontSize2), "2"),
        new MyTuple<string, string>(space(Resources.Str_UIHtml_HtmlFontSize3), "3"),
        new MyTuple<string, string>(space(Resources.Str_UIHtml_HtmlFontSize4), "4"),
        new MyTuple<string, string>(space(Resources.Str_UIHtml_HtmlFontSize5), "5"),
        new MyTuple<string, string>(space(Resources.Str_UIHtml_HtmlFontSize6), "6"),
        new MyTuple<string, string>(space(Resources.Str_UIHtml_HtmlFontSize7), "7")
      };
      foreach (var size in sizes) {
        var button = new BarCheckItem {
          Caption = size.Item1,
          Tag = size.Item2,
          Checked = false,
          GroupIndex = 3
        };
        button.ItemClick += (a, b) => {
                              if (!this._isInsideUpdateUI) {
                                button.Checked = true;
                                if (webBrowserEditor.CanFontSize) {
                                  string text = size.Item2;
                                  // For example, the entry tagged "3" sets FontSize to 3, and the
                                  // Standard entry with its empty tag sets it to null.
                                  webBrowserEditor.FontSize = !string.IsNullOrEmpty(text) ? Convert.ToInt32(text) : null;
                                }

                                PerformUpdateUI(null);
                              }
                            };
        var link = fontSizeButton.ItemLinks.Add(button);
        // Only the Standard entry has an empty tag, so it gets a group separator.
        link.BeginGroup = string.IsNullOrEmpty(size.Item2);
      }

      // These calls set the menus' starting state. Unless an entry's caption or tag equals "-",
      // each falls back to index 0, checks the first entry and copies its caption onto the menu
      // button.
      selectDropDownItemByText(htmlStyleButton, "-", 0);
      selectDropDownItemByText(fontSizeButton, "-", 0);
      selectDropDownItemByText(fontFamilyButton, "-", 0);

      // Reads the saved extended-toolbar choice into the kitchen-sink button's Tag, with false
      // when nothing was saved; kitchenSinkButton_ItemClick saves under the same key.
      kitchenSinkButton.Tag = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("htmlEditor.wantHaveExtendedToolBar"), false);
      updateExtendedToolBarVisibility();
    }

    /// <summary>
    /// Rebuilds the font family menu from scratch: first built-in fonts, then remembered web fonts,
    /// then a button to pick more. If initialSelect matches a remembered web font, that font is
    /// clicked and so applied to the editor.
    /// </summary>
    private void refillFontFamiliesList(string initialSelect = null) {
      // Clearing first lets this method run again after a new web font is picked without leaving
      // duplicate entries.
      fontFamilyButton.ItemLinks.Clear();

      var fonts = new List<MyTuple<string, string>> {
        new MyTuple<string, string>(Resources.Str_UIHtml_HtmlFontFamilyStandard, string.Empty),
        new MyTuple<string, string>(Resources.Str_UIHtml_HtmlFontFamilyArial, "Arial"),
        new MyTuple<string, string>(Resources.Str_UIHtml_HtmlFontFamilyCourierNew, "Courier new"),
        new MyTuple<string, string>(Resources.Str_UIHtml_HtmlFontFamilyGeorgia, "Georgia"),
        new MyTuple<string, string>(Resources.Str_UIHtml_HtmlFontFamilyTimes, "Times New Roman"),
        new MyTuple<string, string>(Resources.Str_UIHtml_HtmlFontFamilyVerdana, "Verdana")
      };

      foreach (var font in fonts) {
        var button = new BarCheckItem {
          Caption = font.Item1,
          Tag = font.Item2,
          Checked = false,
          GroupIndex = 2
        };
        button.ItemClick += (a, b) => {
                              if (!this._isInsideUpdateUI) {
                                button.Checked = true;

                                if (webBrowserEditor.CanFontName)
                                  webBrowserEditor.FontName = font.Item2;

                                PerformUpdateUI(null);
                              }
                            };
        var link = fontFamilyButton.ItemLinks.Add(button);
        // As in the size menu, the Standard entry with its empty tag starts a new group. Clicking
        // it sets FontName to an empty string.
        link.BeginGroup = string.IsNullOrEmpty(font.Item2);
      }

      var webProject = MainHost.Instance.WebProject;
      var layout = webProject.GetLayout(false);
      // The web-font entries and the "more fonts" button are added only when the project has a
      // layout whose configuration allows web fonts.
      if (layout != null && layout.Configuration.CanWebFonts) {

        var wfhc = new WebProjectWebFontsHistoryController(webProject.SettingsDynamic);

        // A null result from the history controller is treated the same as an empty list: no
        // web-font entries are added.
        List<string> rememberedFonts = wfhc.GetUsedFontFamilies()?.ToList();

        if (rememberedFonts != null && rememberedFonts.Any()) {
          // Only the first remembered font opens a new group, so all web fonts sit together under
          // one separator.
          bool beginGroup = true;
          rememberedFonts.ForEach(wfFamily => {

            var button = new BarCheckItem {
              Caption = wfFamily,
              Tag = wfFamily,
              Checked = false,
              GroupIndex = 2
            };
            button.ItemClick += (a, b) => {
                                  if (!this._isInsideUpdateUI) {
                                    button.Checked = true;

                                    if (webBrowserEditor.CanFontName)
                                      webBrowserEditor.FontName = wfFamily;

                                    PerformUpdateUI(null);
                                  }
                                };
            var link = fontFamilyButton.ItemLinks.Add(button);
            link.BeginGroup = beginGroup;
            beginGroup = false;

            // The match ignores case. PerformClick runs the handler above, which applies the font,
            // because this call does not come from inside DoUpdateUI.
            if (!string.IsNullOrEmpty(initialSelect) && initialSelect.EqualsNoCase(wfFamily))
              button.PerformClick();
          });
        }

        // Not a BarCheckItem, so selectDropDownItemByText never checks it or shows its caption on
        // the menu button.
        var moreFontsButton = new BarButtonItem {
          Caption = "Weitere Schriftarten"
        };
        moreFontsButton.ItemClick += (a, b) => {
                                       if (!this._isInsideUpdateUI) {
                                         using (var dlg = new WebFontsSelectForm()) {
                                           if (dlg.ShowDialog(this) == DialogResult.OK) {
                                             var proj = MainHost.Instance.WebProject;
                                             var fontFamilyPlusFallbacks = dlg.SelectedFont.GetFamilyPlusFallbacks(proj);
                                             // Records the chosen family together with its
                                             // fallbacks in the project's web-font history; the
                                             // call also receives the value 10.
                                             wfhc.AddUsedFontFamily(fontFamilyPlusFallbacks, 10);
                                             // Rebuilds the menu with the new family preselected,
                                             // which applies it to the editor through
                                             // PerformClick.
                                             refillFontFamiliesList(fontFamilyPlusFallbacks);
                                             PerformUpdateUI(null);
                                           }
                                         }
                                       }
                                     };
        var link = fontFamilyButton.ItemLinks.Add(moreFontsButton);
        link.BeginGroup = true;
      }
    }


    /// <summary>
    /// Pads a caption with two spaces on each side, for example "X" becomes "  X  ". Because of
    /// this padding, size entries are in practice matched by their tags.
    /// </summary>
    private static string space(string text) {
      return "  " + text + "  ";
    }

    protected override void OnHandleDestroyed(EventArgs e) {
      // Set before the base call so the Text getter stops reading the browser as soon as handle
      // teardown begins.
      this._handleDestroyed = true;
      base.OnHandleDestroyed(e);
    }

    /// <summary>
    /// Copies the editor's Can* flags onto the buttons. The style menu and the edit drop-down are
    /// also disabled while the source view is shown.
    /// </summary>
    private void UpdateEnabledDisabled() {
      this.styleButton.Enabled = !webBrowserEditor.IsSourceView;
      this.editDropDownButton.Enabled = !webBrowserEditor.IsSourceView;
      this.spellCheckButton.Enabled = webBrowserEditor.CanSpellCheck;

      this.undoButton.Enabled = webBrowserEditor.CanUndo;

      this.boldButton.Enabled = webBrowserEditor.CanBold;
      this.italicButton.Enabled = webBrowserEditor.CanItalic;
      this.underlineButton.Enabled = webBrowserEditor.CanUnderline;

      this.justifyLeftButton.Enabled = webBrowserEditor.CanJustifyLeft;
      this.centerButton.Enabled = webBrowserEditor.CanJustifyCenter;
      this.justifyRightButton.Enabled = webBrowserEditor.CanJustifyRight;
      this.justifyFullButton.Enabled = webBrowserEditor.CanJustifyAll;

      this.buttonInsertImage.Enabled = webBrowserEditor.CanInsertImportImage;
      this.insertTableButton.Enabled = webBrowserEditor.CanInsertTable;

      this.orderedListButton.Enabled = webBrowserEditor.CanOrderedList;
      this.unorderedListButton.Enabled = webBrowserEditor.CanUnorderedList;

      this.outdentButton.Enabled = webBrowserEditor.CanOutdent;
      this.indentButton.Enabled = webBrowserEditor.CanIndent;

      this.insertHyperlinkButton.Enabled = webBrowserEditor.CanInsertHyperlink;

      this.showHideSourceButton.Enabled = webBrowserEditor.CanToggleSourceView;

      this.removeAllFormattingButton.Enabled = webBrowserEditor.CanRemoveAllFormattingIntelligent;

      this.subscriptButton.Enabled = webBrowserEditor.CanSubscript;
      this.superscriptButton.Enabled = webBrowserEditor.CanSuperscript;
      this.strikeThroughButton.Enabled = webBrowserEditor.CanStrikeThrough;

      this.htmlStyleButton.Enabled = webBrowserEditor.CanFormatBlock;
      this.fontFamilyButton.Enabled = webBrowserEditor.CanFontName;
      this.fontSizeButton.Enabled = webBrowserEditor.CanFontSize;

      this.foregroundColorButton.Enabled = webBrowserEditor.CanForegroundColor;
      this.backgroundColorButton.Enabled = webBrowserEditor.CanBackgroundColor;
    }

    /// <summary>
    /// Copies the editor's current formatting state onto the check buttons and selects the matching
    /// entry in the format, size and font menus.
    /// </summary>
    private void UpdateCheckedUnchecked() {
      if (DesignMode)
        return;

      boldButton.Checked = webBrowserEditor.IsBold;
      italicButton.Checked = webBrowserEditor.IsItalic;
      underlineButton.Checked = webBrowserEditor.IsUnderline;
      justifyLeftButton.Checked = webBrowserEditor.IsJustifyLeft;
      centerButton.Checked = webBrowserEditor.IsJustifyCenter;
      justifyRightButton.Checked = webBrowserEditor.IsJustifyRight;
      justifyFullButton.Checked = webBrowserEditor.IsJustifyAll;

      orderedListButton.Checked = webBrowserEditor.IsOrderedList;
      unorderedListButton.Checked = webBrowserEditor.IsUnorderedList;

      showHideSourceButton.Checked = webBrowserEditor.IsSourceView;

      subscriptButton.Checked = webBrowserEditor.IsSubscript;
      superscriptButton.Checked = webBrowserEditor.IsSuperscript;
      strikeThroughButton.Checked = webBrowserEditor.IsStrikeThrough;

      // A null FontSize becomes an empty string, which is compared with the Standard entry's empty
      // tag; 3 becomes "3", matching the entry tagged "3".
      int? fontSize = webBrowserEditor.FontSize;
      selectDropDownItemByText(htmlStyleButton, webBrowserEditor.FormatBlock, 0);
      selectDropDownItemByText(fontSizeButton, fontSize?.ToString(CultureInfo.InvariantCulture) ?? string.Empty, 0);
      // Font names are compared after web-font extraction, so a stored family string with
      // fallbacks can still match its menu entry.
      selectDropDownItemByText(fontFamilyButton, webBrowserEditor.FontName, 0, true);
    }

    /// <summary>
    /// Checks the first BarCheckItem whose caption or tag equals text, ignoring case, and shows
    /// that caption on the menu button. With no match, or when text is null, it checks the entry at
    /// defaultIndex if that entry is a check item.
    /// </summary>
    private static void selectDropDownItemByText(BarCustomContainerItem barItem, string text, int defaultIndex, bool isFontFamily = false) {
      if (text != null) {
        foreach (BarBaseButtonItemLink link in barItem.ItemLinks) {
          var item = link.Item as BarCheckItem;
          if (item != null) {
            string cap = item.Caption;
            string tag = (string) item.Tag;
            // For font menus, both caption and tag pass through
            // FontsDetector.CheckExtractWebFontFamily first, and the extracted caption is the one
            // shown on the menu button.
            if (isFontFamily) {
              cap = FontsDetector.CheckExtractWebFontFamily(cap);
              tag = FontsDetector.CheckExtractWebFontFamily(tag);
            }
            // The first match wins and ends the search; because of the radio group, checking it
            // unchecks the other entries in the same menu.
            if (cap.EqualsNoCase(text) || tag.EqualsNoCase(text)) {
              item.Checked = true;
              barItem.Caption = cap;
              return;
            }
          }
        }

        foreach (BarBaseButtonItemLink link in barItem.ItemLinks) {
          var item = link.Item as BarCheckItem;
          if (item != null) {
            string cap = item.Caption;
            string tag = (string) item.Tag;
            if (isFontFamily) {
              cap = FontsDetector.CheckExtractWebFontFamily(cap);
              tag = FontsDetector.CheckExtractWebFontFamily(tag);
            }
            if (cap.EqualsNoCase(text) || tag.EqualsNoCase(text)) {
              item.Checked = true;
              barItem.Caption = cap;
              return;
            }
          }
        }
      }

      // Fallback: an empty menu or a non-check item at defaultIndex leaves the menu unchanged.
      if (barItem.ItemLinks.Count > defaultIndex) {
        var item = barItem.ItemLinks[defaultIndex].Item as BarCheckItem;
        if (item != null) {
          item.Checked = true;
          barItem.Caption = barItem.ItemLinks[defaultIndex].Caption;
        }
      }
    }

    /// <summary>
    /// Menu filling is skipped in the designer, where the editor and the project host are not used.
    /// </summary>
    private void AdvancedHtmlEditorUserControl_Load(object sender, EventArgs e) {
      if (!DesignMode) {
        this.InitiallyFillLists();
      }
    }

    /// <summary>
    /// The editor raises this when its state changes; PerformUpdateUI(null) asks for a refresh that
    /// reaches DoUpdateUI.
    /// </summary>
    private void WebBrowserEditor_UINeedsUpdate(object sender, EventArgs e) {
      this.PerformUpdateUI(null);
    }

    /// <summary>
    /// Like the other button handlers below, this checks the matching Can* flag again at click time
    /// before calling the editor.
    /// </summary>
    private void spellCheckToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanSpellCheck)
        webBrowserEditor.ExecuteSpellCheck(true);
    }

    private void undoToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanUndo)
        webBrowserEditor.ExecuteUndo();
    }


    private void boldToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanBold)
        webBrowserEditor.ExecuteBold();
    }

    private void italicToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanItalic)
        webBrowserEditor.ExecuteItalic();
    }

    private void underlineToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanUnderline)
        webBrowserEditor.ExecuteUnderline();
    }


    private void justifyLeftToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanJustifyLeft)
        webBrowserEditor.ExecuteJustifyLeft();
    }

    private void justifyCenterToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanJustifyCenter)
        webBrowserEditor.ExecuteJustifyCenter();
    }

    private void justifyRightToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanJustifyRight)
        webBrowserEditor.ExecuteJustifyRight();
    }

    private void insertImageToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanInsertImportImage)
        webBrowserEditor.ExecuteInsertImportImage();
    }

    private void insertTableToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanInsertTable)
        webBrowserEditor.ExecuteInsertTable();
    }

    private void orderedListToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanOrderedList)
        webBrowserEditor.ExecuteOrderedList();
    }

    private void unorderedListToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanUnorderedList)
        webBrowserEditor.ExecuteUnorderedList();
    }

    private void outdentToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanOutdent)
        webBrowserEditor.ExecuteOutdent();
    }

    private void indentToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanIndent)
        webBrowserEditor.ExecuteIndent();
    }

    private void insertHyperlinkToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanInsertHyperlink)
        webBrowserEditor.FormatHyperlink();
    }

    private void showHtmlSourceToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanToggleSourceView)
        webBrowserEditor.ToggleSourceView();
    }

    /// <summary>
    /// Unlike its neighbours there is no Can* check here; the button's enabled state comes from
    /// CanRemoveAllFormattingIntelligent in UpdateEnabledDisabled.
    /// </summary>
    private void removeallFormattingToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
      webBrowserEditor.RemoveAllFormattingIntelli();
    }

    private void styleToolStripButton_DropDownOpening(object sender, EventArgs e) {
      // Fill only once, since dynamic files can be added only once in every browser instance
      checkFillStyles();
    }

    /// <summary>
    /// Adds one entry to the style menu for each HTML fragment of the current project; clicking an
    /// entry inserts that fragment at the current selection and asks for a refresh.
    /// </summary>
    private void checkFillStyles() {
      if (!this._everAdjustedStylesMenu) {
        // The flag is set before the fragments are loaded, so if loading fails it is not tried
        // again.
        this._everAdjustedStylesMenu = true;
        var proj = MainHost.Instance.WebProject;
        var controller = new HtmlFragmentsController(MainHost.Instance, proj);
        foreach (var file in controller.GetFragments()) {
          // Title and HTML are copied into locals, and each entry's click handler captures its own
          // pair.
          string title = file.Title;
          string html = file.Html;
          var button = new BarButtonItem {Caption = title};
          button.ItemClick += (a, b) => {
                                webBrowserEditor.InsertHtmlAtCurrentSelection(html);
                                PerformUpdateUI(null);
                              };
          styleButton.ItemLinks.Add(button);
        }
      }
    }

    private void subscriptToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanSubscript)
        webBrowserEditor.ExecuteSubscript();
    }

    private void superscriptToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanSuperscript)
        webBrowserEditor.ExecuteSuperscript();
    }

    private void strikethroughToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanStrikeThrough)
        webBrowserEditor.ExecuteStrikeThrough();
    }

    /// <summary>
    /// Opens the color dialog with the current text color; a null result means nothing was chosen
    /// and the color stays as it is.
    /// </summary>
    private void customToolStripMenuItem_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanForegroundColor) {

        string newColor = ColorDialogController.EditColor(this, webBrowserEditor.ForegroundColor, false);
        if (newColor != null)
          webBrowserEditor.ForegroundColor = newColor;
      }
    }

    private void justifyAllToolStripButton_Click(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanJustifyAll)
        webBrowserEditor.ExecuteJustifyAll();
    }

    /// <summary>
    /// "windowtext" and "window" are CSS system color keywords, used here instead of a concrete
    /// color value to reset the text and background color.
    /// </summary>
    private void noneForegroundColorButton_ItemClick(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanForegroundColor)
        webBrowserEditor.ForegroundColor = "windowtext";
    }

    private void backgroundColorNoneButton_ItemClick(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanBackgroundColor)
        webBrowserEditor.BackgroundColor = "window";
    }

    /// <summary>
    /// The kitchen-sink button's Tag holds a bool and decides whether the extended toolbar is
    /// shown. The main toolbar's border is drawn only when the extended toolbar is hidden, and the
    /// caption and glyph switch with it.
    /// </summary>
    private void updateExtendedToolBarVisibility() {
      this.extendedToolBar.Visible = ConvertHelper.ToBoolean(this.kitchenSinkButton.Tag);
      this.mainToolBar.OptionsBar.DrawBorder = !ConvertHelper.ToBoolean(this.kitchenSinkButton.Tag);
      // When the bar is hidden, the caption goes back to the one captured in the constructor
      // instead of a resource string.
      this.kitchenSinkButton.Caption = this.extendedToolBar.Visible ? Resources.SR_ShowFewerButtons : this._initialKitchenSinkButtonCaption;
      this.kitchenSinkButton.Glyph = this.extendedToolBar.Visible ? HtmlEditorResourcesHolder.kitchensink_on : HtmlEditorResourcesHolder.kitchensink_off;
    }

    private void newLineButton_ItemClick(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanInsertNewLine)
        webBrowserEditor.ExecuteInsertNewLine();
    }

    /// <summary>
    /// Flips the bool in Tag, updates the toolbars to match, and saves the choice under the key
    /// that InitiallyFillLists reads.
    /// </summary>
    private void kitchenSinkButton_ItemClick(object sender, ItemClickEventArgs e) {
      this.kitchenSinkButton.Tag = !ConvertHelper.ToBoolean(this.kitchenSinkButton.Tag);

      updateExtendedToolBarVisibility();

      // Remember state!
      PersistanceHelper.SaveValue("htmlEditor.wantHaveExtendedToolBar", ConvertHelper.ToBoolean(this.kitchenSinkButton.Tag));
    }

    /// <summary>
    /// Runs once, on the first popup outside the designer: fills the style menu and hides it when
    /// the project has no fragments.
    /// </summary>
    private void editDropDownButton_GetItemData(object sender, EventArgs e) {
      if (!DesignMode && !_everCheckedStyles) {
        _everCheckedStyles = true;
        this.checkFillStyles();
        // Because checkFillStyles fills only once, this visibility is decided on the first popup
        // and not changed later.
        this.styleButton.Visibility = this.styleButton.ItemLinks.Count > 0 ? BarItemVisibility.Always : BarItemVisibility.Never;
      }
    }

    /// <summary>
    /// Same flow as the custom text color: if the dialog returns null, the background color stays
    /// as it is.
    /// </summary>
    private void cutomBackgroundColorButton_ItemClick(object sender, ItemClickEventArgs e) {
      if (webBrowserEditor.CanBackgroundColor) {
        string newColor = ColorDialogController.EditColor(this, webBrowserEditor.BackgroundColor, false);
        if (newColor != null)
          webBrowserEditor.BackgroundColor = newColor;
      }
    }


  }
}
