/*
 * Shows the template areas of the selected page as side-by-side AreaArticleListUserControl panels,
 * one per area, with the first panel twice as wide as each of the others. SetSelectionInfo adds,
 * refills, removes and sorts panels to match the page template, and clears them for non-page
 * selections. While the control is hidden, the request is stored and replayed when visibility
 * changes. Command routing passes on to the panel that selectedPanel picks, and ImageHolders is a
 * shared store for the style images the item lists draw; every applied selection empties it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.Main.App;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.AreaSection.General;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.General;
using SolsaRel.Skinning.CustomTreeList.Normal;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.Main.AreaSection.Combined {
  public class CombinedAreaListsUserControl : DevExpressXtraUserControlBase, IUICommandRoutingTarget, IElementInMainWindowTab {
    /// <summary>
    /// The latest selection received while hidden. Only the newest one is kept, and it is cleared
    /// once applied.
    /// </summary>
    private ExtendedPageTreeSelectionInformation _postPonedValue;
    /// <summary>
    /// The cached panel used for command routing. It is reset when that panel is no longer in
    /// Controls.
    /// </summary>
    private Control _selectedPanel;
    private IContainer components;

    internal MemoryStreamImageHolderCollection ImageHolders { get; } = new MemoryStreamImageHolderCollection();

    public CombinedAreaListsUserControl() {
      InitializeComponent();
    }

    /// <summary>
    /// Throws when the control is hidden instead of returning a panel, and returns null in the
    /// designer.
    /// </summary>
    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public AreaArticleListUserControl AreaArticleList {
      get {
        if (DesignMode) {
          return null;
        }
        if (!this.Visible) {
          throw new ZpMainException("You are trying to access a main area page tab control, but no area page tab control is currently visible.");
        }
        return selectedPanel as AreaArticleListUserControl;
      }
    }

    public bool IsVisible {
      get {
        return this.Visible && this.selectedPanel != null;
      }
    }

    /// <summary>
    /// Resolves lazily: it prefers a list panel that contains focus, falls back to the first list
    /// panel, and caches the result. While no panel exists it returns null and caches nothing, so
    /// the lookup runs again on the next call.
    /// </summary>
    private Control selectedPanel {
      get {
        if (this._selectedPanel == null) {
          var result1 = (from control in Controls.OfType<AreaArticleListUserControl>() where control.ContainsFocus select control).FirstOrDefault();
          if (result1 != null) {
            _selectedPanel = result1;
            return result1;
          }
          var result2 = (from control in Controls.OfType<AreaArticleListUserControl>() select control).FirstOrDefault();
          if (result2 != null) {
            _selectedPanel = result2;
            return result2;
          }
          return null;
        }
        return _selectedPanel;
      }
    }

    /// <summary>
    /// Reads the cached field, not the property, so a panel becomes the routing suggestion only
    /// after selectedPanel has resolved one. Routing continues in either case.
    /// </summary>
    UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args) {
      var result = new UICommandResultInformation {
        CommandResult = UICommandResult.ContinueRouting
      };
      if (_selectedPanel != null) {
        result.ContinueTargetSuggestion = (IUICommandRoutingTarget)_selectedPanel;
      }
      return result;
    }

    UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args) {
      var result = new UICommandResultInformation {
        CommandResult = UICommandResult.ContinueRouting
      };
      if (_selectedPanel != null) {
        result.ContinueTargetSuggestion = (IUICommandRoutingTarget)_selectedPanel;
      }
      return result;
    }

    Control IUICommandRoutingTarget.ObservableControl {
      get { return this; }
    }

    public int SetSelectionInfo(ExtendedPageTreeSelectionInformation value) {
      return doSetSelectionInfo(value, true);
    }

    /// <summary>
    /// Returns -1 when the selection is postponed, otherwise the number of child controls after the
    /// update. The image store is emptied before every applied selection, including None, which
    /// only re-lays out the existing panels.
    /// </summary>
    private int doSetSelectionInfo(ExtendedPageTreeSelectionInformation value, bool postPoneIfPossible) {
      if (postPoneIfPossible && !this.Visible) {
        _postPonedValue = value;
        return -1;
      }
      this.ImageHolders.Clear();
      switch (value.SelectionMode) {
        case TreeSelectionMode.Page:
          var pageTemplateInfo = PageTemplateFileManager.GetPageTemplateInfo(value.Page);
          checkEnsureAreaTabsVisible(value.Page, pageTemplateInfo);
          break;
        case TreeSelectionMode.ProjectFolder:
          removeAllAreaTabs();
          break;
        case TreeSelectionMode.Root:
          removeAllAreaTabs();
          break;
        case TreeSelectionMode.ExternalLink:
          removeAllAreaTabs();
          break;
        case TreeSelectionMode.None:
          resizeControls();
          return Controls.Count;
        default:
          throw new ArgumentOutOfRangeException();
      }
      // A page change can dispose the cached panel, so the cache is dropped once the panel no
      // longer belongs to Controls.
      if (_selectedPanel != null && !Controls.Contains(_selectedPanel)) {
        _selectedPanel = null;
      }
      resizeControls();
      return Controls.Count;
    }

    /// <summary>
    /// Replays a postponed selection before the base raises VisibleChanged. The false argument
    /// stops doSetSelectionInfo from postponing it again even if the control is still hidden.
    /// </summary>
    protected override void OnVisibleChanged(EventArgs e) {
      checkDoApplyPostPoned();
      base.OnVisibleChanged(e);
    }

    private void checkDoApplyPostPoned() {
      var tmp = _postPonedValue;
      if (tmp != null) {
        _postPonedValue = null;
        doSetSelectionInfo(tmp, false);
      }
    }

    public void Clear() {
      this.Controls.OfType<AreaArticleListUserControl>().ForEach(control => control.Clear());
    }

    /// <summary>
    /// Redraw is paused while the panels change. A template with no areas removes every panel.
    /// Otherwise each area gets a refilled or new panel, panels whose area name no longer occurs in
    /// the template are removed and disposed, and the remaining panels are reordered.
    /// </summary>
    private void checkEnsureAreaTabsVisible(WebPage page, PageTemplateInfo infos) {
      using (new ControlRedrawPauser(this)) {
        if (infos.AreaInfos.Length == 0) {
          removeAllAreaTabs();
          return;
        }
        foreach (var ai in infos.AreaInfos) {
          this.checkAddAreaList(page, ai);
        }

        var removeControlList = new List<Control>();
        foreach (var control in this.Controls.Cast<Control>()) {
          var ai = control.Tag as PageTemplateAreaInfo;
          if (ai != null) {
            if (infos.AreaInfos.All(i => i.Name != ai.Name)) {
              removeControlList.Add(control);
            }
          }
        }
        if (removeControlList.Count > 0) {
          foreach (var control in removeControlList) {
            this.Controls.Remove(control);
            control.Dispose();
          }
        }
        this.sortAreaTabs();
      }
    }

    /// <summary>
    /// Orders children by their area info's CompareTo and places untagged controls after all area
    /// panels. Only children whose index differs are moved.
    /// </summary>
    private void sortAreaTabs() {
      var a = new Control[this.Controls.Count];
      this.Controls.CopyTo(a, 0);
      var list = new List<Control>(a);
      list.Sort((x, y) => {
        var xai = x.Tag as PageTemplateAreaInfo;
        var yai = y.Tag as PageTemplateAreaInfo;
        if (xai == null && yai == null) {
          return 0;
        }
        if (xai == null) {
          return 1;
        }
        if (yai == null) {
          return -1;
        }
        return xai.CompareTo(yai);
      });
      for (int i = 0; i < list.Count; i++) {
        if (this.Controls.GetChildIndex(list[i]) != i) {
          this.Controls.SetChildIndex(list[i], i);
        }
      }
    }

    /// <summary>
    /// If a panel already exists whose area name matches regardless of case, it is refilled and the
    /// method returns. Otherwise a new panel is created, tagged with the area info, added undocked
    /// and filled, with layout suspended until resizeControls has placed it.
    /// </summary>
    private void checkAddAreaList(WebPage page, PageTemplateAreaInfo areaInfo) {
      foreach (var control in this.Controls.Cast<Control>()) {
        var ai = control.Tag as PageTemplateAreaInfo;
        if (ai != null) {
          var tmp = control as AreaArticleListUserControl;
          if (tmp != null && ai.Name.EqualsNoCase(areaInfo.Name)) {
            tmp.Refill(areaInfo, page, null, false);
            return;
          }
        }
      }
      this.startUpdate();
      try {
        var userControl = new AreaArticleListUserControl {
          Tag = areaInfo
        };
        userControl.SetHeaderText(areaInfo.UserReadableName);
        try {
          userControl.SuspendLayout();
          userControl.Dock = DockStyle.None;
          userControl.TabIndex = 1;
          this.Controls.Add(userControl);
          userControl.Refill(areaInfo, page, null, false);
        } finally {
          userControl.ResumeLayout(false);
        }
      } finally {
        this.resizeControls();
        this.endUpdate();
      }
    }

    private void startUpdate() {
      this.SuspendLayout();
    }

    private void endUpdate() {
      this.ResumeLayout(true);
    }

    private void removeAllAreaTabs() {
      this.Controls.Cast<Control>().Where(tabItem => tabItem.Tag is PageTemplateAreaInfo).ToList().ForEach(tabItem => {
        this.Controls.Remove(tabItem);
        tabItem.Dispose();
      });
    }

    private void combinedAreaListsUserControl_SizeChanged(object sender, EventArgs e) {
      resizeControls();
    }

    /// <summary>
    /// Splits the width into count+1 equal shares separated by 6-pixel gaps, giving the first child
    /// two shares. Example: width 1000, no padding and three children give w = (1000 - 12) / 4 =
    /// 247, so the widths are 494, 247 and 247 at x = 0, 500 and 753, ending at 1000. Each child
    /// fills the height inside the padding.
    /// </summary>
    private void resizeControls() {
      var count = Controls.Count;
      if (count > 0) {
        var w = (int)((Width - Padding.Horizontal - (count - 1) * 6) / (double)(count + 1));
        var x = Padding.Left;
        for (int i = 0; i < count; i++) {
          var control = Controls[i];
          control.Left = x;
          control.Width = i == 0 ? w * 2 : w;
          control.Top = Padding.Top;
          control.Height = Height - @Padding.Vertical;
          x += control.Width + 6;
        }
      }
    }

    /// <summary>
    /// Every list panel is refilled when the main window switches to this tab; other children are
    /// skipped by the as-cast.
    /// </summary>
    void IElementInMainWindowTab.NotifyAfterTabSwitchedToMe() {
      this.Controls.Cast<Control>().ForEach(control => (control as AreaArticleListUserControl)?.Refill(null, true));
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.SuspendLayout();
      this.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = AutoScaleMode.None;
      this.Margin = new Padding(0);
      this.Name = "CombinedAreaListsUserControl";
      this.Size = new Size(156, 224);
      this.SizeChanged += new EventHandler(this.combinedAreaListsUserControl_SizeChanged);
      this.ResumeLayout(false);
    }
  }
}
