/*
 * Provides the shared edit form for a page item. On load it restores the saved window state,
 * centers the form, hooks lazy tab setup, fills lists and controls, then updates the UI; on
 * closing it saves the window state. The OK button copies the controls into the item, validates it
 * and asks the workflow dialog, keeping the result, comment and release choice in fields that only
 * that handler sets and that DecideAndStore later reads to choose how to store. Preview stores the
 * item at once and opens its latest workflow preview. The change log tab is removed when the
 * project setting turns the change log off.
 */
#region Using directives

using System;
using System.Windows.Forms;

using Zeta.EnterpriseLibrary.Windows.Persistance;

using NorvoFen.Main.UI.ChangeLog;

#endregion

namespace NorvoFen.Main.UI.PageItems {
  
  public class PageItemEditFormBase
    : NorvoFen.RuntimeGui.Code.FormBase {
    /// <summary>
    /// Indexes of tabs already set up, so each tab's setup runs at most once per form; the tab
    /// selected at load is only recorded once the selection later moves to it.
    /// </summary>
    private readonly Zeta.EnterpriseLibrary.Common.Collections.Set<int> _initializedTabIndexes =
     new Zeta.EnterpriseLibrary.Common.Collections.Set<int>();

    private NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems.WebPageItem _pageItem;

    public NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems.WebPageItem PageItem {
      get { return _pageItem; }
      set { _pageItem = value; }
    }

    /// <summary>
    /// Yields null when there is no item, the item has no area name, or the primary template
    /// project has no area of that name for the item's page.
    /// </summary>
    protected NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages.WebPageAreaInfo AreaInfo {
      get {
        if (_pageItem == null || String.IsNullOrEmpty(_pageItem.AreaName)) {
          return null;
        }
        else {
          var areaInfos = _pageItem.WebProject.PrimaryTemplateProject.GetAreaInfos(_pageItem.Page);
          NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages.WebPageAreaInfo areaInfo;
          if (areaInfos.AreaInfos.TryGetValue(_pageItem.AreaName, out areaInfo)) {
            return areaInfo;
          }
          else {
            return null;
          }
        }
      }
    }

    /// <summary>
    /// Without workflow it returns Yes with a null comment and no immediate release, so callers
    /// treat it like a confirmed store.
    /// </summary>
    protected DialogResult CheckShowWorkflowDialog(out string comment, out bool wantReleaseImmediately) {
      if (this.PageItem.IsWorkflowEnabled) {
        using (var dlg = new Workflow.Comments.QueryPageItemForwardForm()) {
          dlg.Initialize(_pageItem);
          DialogResult dlgresult = dlg.ShowDialog(this);
          comment = dlg.NewComment;
          wantReleaseImmediately = dlg.WantReleaseImmediately;
          return dlgresult;
        }
      }
      else {
        comment = null;
        wantReleaseImmediately = false;
        return DialogResult.Yes;
      }
    }

    protected override void OnLoad(EventArgs e) {
      if (!DesignMode) {
        RestoreInformation restoreInformation = new RestoreInformation {
          RespectWindowRatio = false,
          SuggestZoomPercent = 80
        };
        PersistanceHelper.RestoreState(this, restoreInformation);
        CenterToParent();

        // The first TabControl found on the form is used, and only its selection changes trigger
        // lazy tab setup.
        TabControl tabControl = this.tabControl;
        tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
        InitiallyFillLists();
        FillItemToControls();

        UpdateUI();
      }

      base.OnLoad(e);
    }

    private void initializeTab(TabPage tabPage) {
      // The change log tab is the only one set up lazily; the test matches only when the control
      // sits directly on the tab page.
      if (tabPage == this.ChangeLogUserControl.Parent) {
        this.ChangeLogUserControl.Initialize(_pageItem);
      }
    }

    protected override void OnFormClosing(FormClosingEventArgs e) {
      PersistanceHelper.SaveState(this);
      base.OnFormClosing(e);
    }

    public override void InitiallyFillLists() {
      base.InitiallyFillLists();

      // Walking up overwrites both variables at each match, so the outermost TabPage and
      // TabControl ancestors win, and the tab is removed only if both were found.
      if (!NorvoFen.Main.Code.AppHost.Host.Current.WebProject.Settings.UseChangeLog) {
        Control parent = this.ChangeLogUserControl;
        TabPage tabPage = null;
        TabControl tabControl = null;
        while (parent != null) {
          if (parent is TabPage) {
            tabPage = parent as TabPage;
          }
          else if (parent is TabControl) {
            tabControl = parent as TabControl;
          }
          parent = parent.Parent;
        }

        if (tabControl != null && tabPage != null) {
          tabControl.TabPages.Remove(tabPage);
        }
      }
    }
    DialogResult _workflowContinueResult;
    string _workflowComment;
    bool _wantReleaseImmediately;
    /// <summary>
    /// Yes with immediate release stores and releases with a MinorChange hint, Yes alone forwards,
    /// and No stays; any other stored result stores nothing for a workflow item, while an item
    /// without workflow is always stored plainly.
    /// </summary>
    public void DecideAndStore(NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems.WebPageItem pageItem) {
      if (pageItem.IsWorkflowEnabled) {
        switch (_workflowContinueResult) {
          case DialogResult.Yes:
            if (_wantReleaseImmediately) {
              var hints = new RuntimeBusinessLogic.Code.Webbing.OperationalAspects.WorkflowStoreBehaviours.DictionaryBuilder()
                .Set("MinorChange", true)
                .Get();
              pageItem.StoreAndRelease(_workflowComment, hints);
            }
            else {
              pageItem.StoreAndForward(_workflowComment);
            }
            break;
          case DialogResult.No: {
              pageItem.StoreAndStay(_workflowComment);
            }
            break;
        }
      }
      else {
        pageItem.Store();
      }
    }
    #region Hooks

    /// <summary>
    /// Read by InitiallyFillLists when the change log is off and by initializeTab on each first
    /// visit to a tab, so those paths throw here unless a derived form supplies the control.
    /// </summary>
    protected virtual ItemChangeLogUserControl ChangeLogUserControl {
      get {
        // Please override when accessed instead of calling the base class implementation.
        throw new NotSupportedException();
      }
    }
    #endregion

    TabControl tabControl {
      get {
        TabControl[] tabControls = this.FindControls<TabControl>();
        if (tabControls != null && tabControls.Length > 0) {
          return tabControls[0];
        }
        else {
          return null;
        }
      }
    }

    void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
      TabControl tabControl = (TabControl)sender;
      if (!_initializedTabIndexes.Contains(tabControl.SelectedIndex)) {
        _initializedTabIndexes.Add(tabControl.SelectedIndex);
        this.initializeTab(tabControl.SelectedTab);
      }
    }

    protected virtual void buttonOK_Click(object sender, EventArgs e) {
      try {
        this.FillControlsToItem();
        _pageItem.Validate();
        // Cancel sets None to keep the form open; Yes and No both close with OK, and the kept
        // result lets DecideAndStore tell them apart.
        _workflowContinueResult = this.CheckShowWorkflowDialog(out _workflowComment, out _wantReleaseImmediately);
        if (_workflowContinueResult == DialogResult.Cancel) {
          this.DialogResult = DialogResult.None;
        }
        else if (this.PageItem.IsWorkflowEnabled) {
          if (_workflowContinueResult == DialogResult.Yes) {
            this.DialogResult = DialogResult.OK;
          }
          else {
            this.DialogResult = DialogResult.OK;
          }
        }
        else {
          this.DialogResult = DialogResult.OK;
        }
      }
      catch (NorvoFen.RuntimeBase.Code.App.ValidationException) {
        this.DialogResult = DialogResult.None;
        throw;
      }
    }

    /// <summary>
    /// Stores the item without a comment before the preview; a validation failure is caught and
    /// ends the handler with no preview.
    /// </summary>
    protected virtual void buttonPreview_Click(object sender, EventArgs e) {
      try {
        using (new Zeta.EnterpriseLibrary.Windows.Common.WaitCursor(this)) {
          this.FillControlsToItem();
          _pageItem.Validate();
          if (this.PageItem.IsWorkflowEnabled) {
            _pageItem.StoreAndStay();
          }
          else {
            _pageItem.Store();
          }
          NorvoFen.Main.Code.AppHost.Host.Current.MainForm.PageTreeControl.ShowPageLatestWorkflowPreview(_pageItem.Page);
        }
      }
      catch (NorvoFen.RuntimeBase.Code.App.ValidationException) {
      }
    }

  }
}
