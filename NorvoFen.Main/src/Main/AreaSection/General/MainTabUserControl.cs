/*
 * Hosts a two-page tab control, with a preview page first and an area list page second, plus a
 * hidden progress panel layered over both. The page tree passes its selection in through
 * SetPageTreeSelectionInfo. That method retitles the pages and shows or hides them, restores the
 * tab remembered for the current number of visible pages, and forwards the selection to the
 * preview and the area lists, putting keyboard focus back where it was. Command routing passes
 * through to the control that fills the selected page. Build-publish start and finish events drive
 * a delay timer, so the progress panel appears only for longer runs.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Common;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.Main.Main.Previewing.InternalPreviewControl;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeGui.Progress;
using SolsaRel.Skinning.CustomPanel.PanelWithBorder;
using SolsaRel.Skinning.CustomUserControl;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using System.Collections.Generic;
using EltaTor.Logging;

#endregion

namespace NorvoFen.Main.Main.AreaSection.General
{
  /// <summary>
  /// As a routing target it only passes commands along to the selected page's content. As a
  /// build-publish sink it receives the start and finish notifications of background work.
  /// </summary>
  public class MainTabUserControl :
    DevExpressXtraUserControlBase,
      IUICommandRoutingTarget,
      IBuildPublishBackgroundEventSink
  {
    /// <summary>
    /// The selection last passed to SetPageTreeSelectionInfo; it stays null until that first call.
    /// IsPreviewVisible, CheckDoUpdatePreview and the tab-change handler read it to decide whether
    /// a page is currently shown.
    /// </summary>
    private ExtendedPageTreeSelectionInformation _pageTreeSelectionInfo;

    public MainTabUserControl()
    {
      InitializeComponent();

      // In design mode the host objects are not available, so all runtime setup is skipped and the
      // designer sees only the layout built by InitializeComponent.
      if (this.DesignMode == false)
      {
        // The preview page starts without a title; SetPageTreeSelectionInfo sets one per selection
        // mode, and SpaceTitle leaves an empty string unchanged.
        webBrowserTabPage.Text = string.Empty;
        areasTabPage.Text = SpaceTitle(areasTabPage.Text);

        // Registered once here; routing targets inside controls later removed from the tab control
        // are unregistered in tabControl_ControlRemoved.
        UICommandRoutingEngine.Current.AddTarget(this);
        // Overrides the 500 ms interval set in InitializeComponent with the shared default show
        // delay for long-progress GUIs.
        progressDelayTimer.Interval =
          (int) BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay.TotalMilliseconds;
      }
    }


    /// <summary>
    /// True only when the current selection is a page and the preview control is visible; it reads
    /// _pageTreeSelectionInfo directly, so a selection must have been set first.
    /// </summary>
    public bool IsPreviewVisible =>
      _pageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page &&
      webBrowser.Visible;


    public PreviewInlineEditingUserControl PreviewControl => webBrowser;

    /// <summary>
    /// True when the second page, the one holding the area lists, is selected.
    /// </summary>
    public bool AreaPageItemListVisible => tabControl.SelectedTabPage == areasTabPage;


    /// <summary>
    /// Hidden from the property grid and from designer serialization; returns null in design mode
    /// so the designer never reaches into the child lists control.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public AreaArticleListUserControl AreaArticleList
    {
      get
      { 
        if (this.DesignMode == false)
        {
          return combinedAreaListsControl.AreaArticleList;
        }
        return null;
      }
    }


    /// <summary>
    /// Reports the area lists' own visibility, not this control's Visible; false in design mode.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool IsVisible
    {
      get
      {
        if (this.DesignMode) return false;
        return combinedAreaListsControl.IsVisible;
      }
    }

    /// <summary>
    /// Setter-only helper that pads the text through SpaceTitle, e.g. "Preview" is stored as "
    /// Preview   ".
    /// </summary>
    private string webBrowserTabTitle
    {
      set => webBrowserTabPage.Text = SpaceTitle(value);
    }

    private bool webBrowserVisible
    {
      set
      {
        // The parent is the tab control; its layout is suspended around the visibility change and
        // resumed without forcing an immediate layout pass.
        webBrowserTabPage.Parent.SuspendLayout();
        webBrowserTabPage.PageVisible = value;
        webBrowserTabPage.Parent.ResumeLayout(false);
      }
    }

    private bool combinedAreaPageItemListVisible
    {
      set => areasTabPage.PageVisible = value;
    }

    /// <summary>
    /// Counts only pages whose PageVisible is set: 2 when both pages show, 1 when the area page is
    /// hidden. This number is part of the persistence key for the selected tab.
    /// </summary>
    private int visibleTabCount => tabControl.TabPages.Count(tabItem => tabItem.PageVisible);

    void IBuildPublishBackgroundEventSink.OnStartedBackgroundProcessing()
    {
      // Only starts the delay timer instead of showing the panel at once. The work is passed
      // through FormHelper against the main form in synchronous mode.
      FormHelper.SyncOrAsyncInvoke(MainHost.Instance.ApplicationContext.MainForm, AsyncMode.Synchronous,
        new Action(() => 
        {
          progressDelayTimer.Start();
      }));

    }

    void IBuildPublishBackgroundEventSink.OnFinishedBackgroundProcessing()
    {
      // Stopping the timer first means a run that ends before the delay never shows the panel;
      // hiding the panel covers runs that outlasted the delay.
      FormHelper.SyncOrAsyncInvoke(MainHost.Instance.ApplicationContext.MainForm, AsyncMode.Synchronous,
        new Action(() => 
        {
          progressDelayTimer.Stop();
          progressControl.Visible = false;
      }));
    }

    public override void DoUpdateUI(
      SolsaRel.General.UIUpdating.UpdateUIInformation information)
    {
      // Does nothing in design mode, while the host is exiting, or when UuiController rejects this
      // update. Otherwise the base update runs first and the same information is then forwarded to
      // the main form's DoUpdateUI.
      if (this.DesignMode == false &&
          (MainHost.Instance.IsExiting == false &&
           this.UuiController.ShouldProcess(information)))
      {
        base.DoUpdateUI(information);

        if (MainHost.Instance != null &&
            MainHost.Instance.ApplicationContext.MainForm != null)
        {
          ((MainForm) MainHost.Instance.ApplicationContext.MainForm).DoUpdateUI(
            information);
        }
      }
    }

    #region IUICommandRoutingTarget Members

    UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(
      ref bool isEnabled,
      UICommand command,
      UICommandArgs args)
    {
      // Never handles a command and leaves isEnabled untouched; routing always continues.
      var result = new UICommandResultInformation
        {CommandResult = UICommandResult.ContinueRouting};

      // Suggests the first child of the selected page, the docked preview control or area lists,
      // as the next target; the suggestion is null if that child is not a routing target.
      if (tabControl.SelectedTabPage != null && tabControl.SelectedTabPage.Controls.Count > 0)
      {
        result.ContinueTargetSuggestion =
          tabControl.SelectedTabPage.Controls[0] as IUICommandRoutingTarget;
      }

      return result;
    }

    /// <summary>
    /// The same pass-through as CheckCommandEnabled, used when a command is executed.
    /// </summary>
    UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command,
      UICommandArgs args)
    {
      UICommandResultInformation result = new UICommandResultInformation();
      result.CommandResult = UICommandResult.ContinueRouting;

      if (tabControl.SelectedTabPage != null && tabControl.SelectedTabPage.Controls.Count > 0)
      {
        result.ContinueTargetSuggestion =
          tabControl.SelectedTabPage.Controls[0] as IUICommandRoutingTarget;
      }

      return result;
    }

    Control IUICommandRoutingTarget.ObservableControl => this;

    #endregion

    /// <summary>
    /// Preview refreshes are requested only while a page is selected; for other selection modes the
    /// anchor and PHP flag are ignored.
    /// </summary>
    public void CheckDoUpdatePreview(string anchorName, bool needPhp)
    {
      if (_pageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page)
      {
        webBrowser.WebBrowser.CheckDoUpdatePreview(anchorName, needPhp);
      }
    }

    public void Clear()
    {
      webBrowser?.WebBrowser.Clear();
      combinedAreaListsControl?.Clear();
    }

    /// <summary>
    /// Walks down the ActiveControl chain while each step is a ContainerControl, ending at the
    /// innermost focused control. Returns null when some container has no active control, for
    /// example a form with nothing focused.
    /// </summary>
    private static Control FindFocusedControl(Control control)
    {
      var container = control as ContainerControl;

      while (container != null)
      {
        control = container.ActiveControl;
        container = control as ContainerControl;
      }

      return control;
    }

    public void SetPageTreeSelectionInfo(
      ExtendedPageTreeSelectionInformation value)
    {
      // Focus is captured before any page is shown, hidden or selected, because those changes can
      // move focus; it is restored at the end of this method.
      var oldFocusedControl =
        FindFocusedControl(MainHost.Instance.ApplicationContext.MainForm);

      _pageTreeSelectionInfo = value;

      // Saves under the key for the visible page count as it is before this selection changes
      // visibility, so the outgoing layout keeps its own choice.
      saveSelectedTabIndex();

      int index;
      // Every known mode uses default index 0, the preview page. Page, ProjectFolder and Root also
      // retitle and show the preview page, and Root hides the area page. Any other mode throws.
      switch (value.SelectionMode)
      {
        case TreeSelectionMode.None:
          index = 0;
          break;

        case TreeSelectionMode.ExternalLink:
          index = 0;
          break;

        case TreeSelectionMode.Page:
          combinedAreaPageItemListVisible = true;
          webBrowserVisible = true;
          webBrowserTabTitle = Resources.Str_MainTabUserControl_Preview;
          index = 0;
          break;

        case TreeSelectionMode.ProjectFolder:
          combinedAreaPageItemListVisible = true;
          webBrowserVisible = true;
          webBrowserTabTitle = Resources.Str_MainTabUserControl_ProjectFolder;
          index = 0;
          break;

        case TreeSelectionMode.Root:
          combinedAreaPageItemListVisible = false;
          webBrowserVisible = true;
          webBrowserTabTitle = Resources.Str_MainTabUserControl_WebProject;
          index = 0;
          break;

        default:
          throw new ArgumentOutOfRangeException();
      }

      // Restores the index saved for the new visible page count, falling back to the default.
      // Example: with both pages visible the key is "AreaTabControl~2~.SelectedTabIndex"; if
      // nothing is stored there, index 0 is used.
      tabControl.SelectedTabPageIndex =
        ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(
          $"AreaTabControl~{visibleTabCount}~.SelectedTabIndex", index));

      // A stored index at or past the page count, e.g. 2 with two pages, falls back to the first
      // page.
      if (tabControl.SelectedTabPageIndex >= tabControl.TabPages.Count)
      {
        tabControl.SelectedTabPageIndex = 0;
      }

      // If the restored page is hidden, the first visible page is selected instead.
      if (!tabControl.TabPages[tabControl.SelectedTabPageIndex].PageVisible)
      {
        foreach (DevExpress.XtraTab.XtraTabPage tabPage in tabControl.TabPages)
        {
          if (tabPage.PageVisible)
          {
            tabControl.SelectedTabPage = tabPage;
            break;
          }
        }
      }

      // Both child controls receive the same selection object.
      webBrowser.WebBrowser.SetSelectionInfo(value);

      var result =
        combinedAreaListsControl.SetSelectionInfo(value);
      // The area page's visibility is finally decided here: any nonzero result from the area lists
      // shows it and zero hides it, overriding the value set in the switch.
      combinedAreaPageItemListVisible = result < 0 || result > 0;

      // Focus returns to the control that had it before the tab changes, so a tree selection does
      // not leave focus inside the tab control.
      if (oldFocusedControl != null)
      {
        oldFocusedControl.Select();
        oldFocusedControl.Focus();
      }
    }

    /// <summary>
    /// Null or empty text passes through unchanged; any other text gets three spaces on each side.
    /// </summary>
    private static string SpaceTitle(string value)
    {
      if (string.IsNullOrEmpty(value)) return value;
      return string.Format("   {0}   ", value);
    }

    /// <summary>
    /// Keying by visible page count lets the one-page and two-page layouts remember separate
    /// selected indexes.
    /// </summary>
    private void saveSelectedTabIndex()
    {
      PersistanceHelper.SaveValue(
        $"AreaTabControl~{visibleTabCount}~.SelectedTabIndex", tabControl.SelectedTabPageIndex);
    }

    private void tabControl_SelectedPageChanged(object sender,
      DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
      // Runs only outside design mode and with a host present.
      if (this.DesignMode == false &&
          MainHost.Instance != null)
      {
        // Routing state is marked dirty both before and after the switch, so command states are
        // evaluated again once the new page has focus.
        UICommandRoutingEngine.Current.NotifyStateDirty();

        saveSelectedTabIndex();

        // While a page is selected, every tab switch issues ShowPageInPreview again, with the
        // current page passed as "page".
        if (_pageTreeSelectionInfo != null &&
            _pageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page)
        {
          UICommandRoutingEngine.Current.ExecuteCommand(
            AppCommandTypes.ShowPageInPreview,
            new UICommandArgs().SetValue(
              "page", _pageTreeSelectionInfo.Page));
        }

        if (e.Page != null)
        {
          e.Page.Select();

          if (e.Page.Controls.Count > 0)
          {
            var c = e.Page.Controls[0];

            c.Select();
            c.Focus();

            // The first child of the newly selected page is focused and told about the switch; the
            // cast requires that child to implement IElementInMainWindowTab.
            IElementInMainWindowTab i = (IElementInMainWindowTab) c;

            i.NotifyAfterTabSwitchedToMe();
          }
        }

        UICommandRoutingEngine.Current.NotifyStateDirty();
      }
    }

    private void tabControl_ControlRemoved(object sender, ControlEventArgs e)
    {
      // Each routing target that IterateControls visits under the removed control is unregistered,
      // so the engine no longer routes to it.
      e.Control.IterateControls(
        c =>
        {
          IUICommandRoutingTarget uiTarget = c as IUICommandRoutingTarget;

          if (uiTarget != null)
          {
            UICommandRoutingEngine.Current.RemoveTarget(uiTarget);
          }
        });
    }

    private void tabControl_Enter(object sender, EventArgs e)
    {
      try
      {
        // On entering the tab control, focus goes to the selected page's first child if that child
        // is enabled and visible, and it becomes this control's ActiveControl.
        if (tabControl?.SelectedTabPage != null)
        {
          if (tabControl.SelectedTabPage.Controls.Count > 0)
          {
            var c = tabControl.SelectedTabPage.Controls[0];

            if (c != null && c.Enabled &&
                c.Visible)
            {
              c.Select();
              c.Focus();
              ActiveControl = c;
            }
          }
        }
      }
      catch (ArgumentException x)
      {
        // An ArgumentException raised while moving focus is logged as a warning and not rethrown.
        LogCentral.Current.LogWarn("Silently catching argument exception when setting active tab control.", x);
      }
    }

    /// <summary>
    /// Index 0 is the preview page, given the order in which InitializeComponent adds the pages.
    /// </summary>
    public void ActivatePreviewTabPage()
    {
      this.tabControl.SelectedTabPageIndex = 0;
    }

    /// <summary>
    /// Shows the panel once per run: the timer stops itself first, so it does not keep firing until
    /// OnFinishedBackgroundProcessing.
    /// </summary>
    private void progressDelayTimer_Tick(object sender, EventArgs e)
    {
      progressDelayTimer.Stop();
      progressControl.Visible = true;
    }

    /// <summary>
    /// Moves to the next page and wraps to the first: with two pages, index 0 goes to 1 and 1 goes
    /// back to 0. Whether the target page is visible is not checked.
    /// </summary>
    public void SwitchBetweenInlineEditingAndListColumnView()
    {
      var v = tabControl.SelectedTabPageIndex+1;

      if (v >= tabControl.TabPages.Count)
      {
        v = 0;
      }

      tabControl.SelectedTabPageIndex = v;
    }

    #region Component Designer generated code
    
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose ();
      }

      base.Dispose (disposing);
    }
    
    private void InitializeComponent ()
    {
      this.components = new System.ComponentModel.Container ();
      var resources = new System.ComponentModel.ComponentResourceManager (
        typeof (MainTabUserControl));

      this.tabControl = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl ();
      this.webBrowserTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage ();
      this.webBrowser = new NorvoFen.Main.Main.Previewing.InternalPreviewControl.PreviewInlineEditingUserControl ();
      this.areasTabPage = new SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage ();
      this.combinedAreaListsControl = new NorvoFen.Main.Main.AreaSection.Combined.CombinedAreaListsUserControl ();
      this.pixtureBox1 = new SolsaRel.Skinning.CustomPictureBox.MyPictureBox ();
      this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl ();
      this.progressControl = new SolsaRel.Skinning.CustomPanel.PanelWithBorder.MyPanelWithBorderControl ();
      this.marqueeProgressBarControl1 = new SolsaRel.Skinning.CustomProgressBar.Normal.MyMarqueeProgressBarControl ();
      this.labelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl ();
      // Created with the components container, so Dispose releases it through components.
      this.progressDelayTimer = new System.Windows.Forms.Timer (this.components);
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit ();
      this.tabControl.SuspendLayout ();
      this.webBrowserTabPage.SuspendLayout ();
      this.areasTabPage.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize)(this.pixtureBox1)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize)(this.progressControl)).BeginInit ();
      this.progressControl.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit ();
      this.SuspendLayout ();
      // tabControl
      this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl.Font = new System.Drawing.Font ("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.tabControl.Location = new System.Drawing.Point (0, 0);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedTabPage = this.webBrowserTabPage;
      this.tabControl.Size = new System.Drawing.Size (326, 376);
      this.tabControl.TabIndex = 0;
      // This order fixes the indexes used elsewhere: the preview page is 0 and the area page is 1.
      this.tabControl.TabPages.AddRange (new DevExpress.XtraTab.XtraTabPage[] {
            this.webBrowserTabPage,
            this.areasTabPage});
      this.tabControl.TabStop = false;
      this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler (this.tabControl_SelectedPageChanged);
      this.tabControl.ControlRemoved += new System.Windows.Forms.ControlEventHandler (this.tabControl_ControlRemoved);
      this.tabControl.Enter += new System.EventHandler (this.tabControl_Enter);
      // webBrowserTabPage
      this.webBrowserTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
      this.webBrowserTabPage.Appearance.PageClient.Options.UseBackColor = true;
      this.webBrowserTabPage.Controls.Add (this.webBrowser);
      this.webBrowserTabPage.Image = ((System.Drawing.Image)(resources.GetObject ("webBrowserTabPage.Image")));
      this.webBrowserTabPage.Margin = new System.Windows.Forms.Padding (0);
      this.webBrowserTabPage.Name = "webBrowserTabPage";
      this.webBrowserTabPage.Size = new System.Drawing.Size (326, 376);
      this.webBrowserTabPage.Text = "Vorschau";
      // webBrowser
      this.webBrowser.Appearance.Font = new System.Drawing.Font ("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.webBrowser.Appearance.ForeColor = System.Drawing.Color.FromArgb (54, 59, 67);
      this.webBrowser.Appearance.Options.UseFont = true;
      this.webBrowser.Appearance.Options.UseForeColor = true;
      this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
      this.webBrowser.Location = new System.Drawing.Point (0, 0);
      this.webBrowser.Name = "webBrowser";
      this.webBrowser.Size = new System.Drawing.Size (326, 376);
      this.webBrowser.TabIndex = 0;
      // areasTabPage
      this.areasTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
      this.areasTabPage.Appearance.PageClient.Options.UseBackColor = true;
      this.areasTabPage.Controls.Add (this.combinedAreaListsControl);
      this.areasTabPage.Image = ((System.Drawing.Image)(resources.GetObject ("areasTabPage.Image")));
      this.areasTabPage.Margin = new System.Windows.Forms.Padding (0);
      this.areasTabPage.Name = "areasTabPage";
      this.areasTabPage.Size = new System.Drawing.Size (326, 376);
      this.areasTabPage.Text = "Btalsalixen";
      // combinedAreaListsControl
      this.combinedAreaListsControl.Appearance.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
      this.combinedAreaListsControl.Appearance.Font = new System.Drawing.Font ("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.combinedAreaListsControl.Appearance.ForeColor = System.Drawing.Color.FromArgb (54, 59, 67);
      this.combinedAreaListsControl.Appearance.Options.UseBackColor = true;
      this.combinedAreaListsControl.Appearance.Options.UseFont = true;
      this.combinedAreaListsControl.Appearance.Options.UseForeColor = true;
      this.combinedAreaListsControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.combinedAreaListsControl.Location = new System.Drawing.Point (0, 0);
      this.combinedAreaListsControl.Margin = new System.Windows.Forms.Padding (0);
      this.combinedAreaListsControl.Name = "combinedAreaListsControl";
      this.combinedAreaListsControl.Size = new System.Drawing.Size (326, 376);
      this.combinedAreaListsControl.TabIndex = 1;
      // pixtureBox1
      this.pixtureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pixtureBox1.Image = ((System.Drawing.Image)(resources.GetObject ("pixtureBox1.Image")));
      this.pixtureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.pixtureBox1.Location = new System.Drawing.Point (180, 14);
      this.pixtureBox1.Name = "pixtureBox1";
      this.pixtureBox1.Size = new System.Drawing.Size (32, 32);
      this.pixtureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pixtureBox1.TabIndex = 1;
      this.pixtureBox1.TabStop = false;
      // labelControl1
      this.labelControl1.Appearance.Font = new System.Drawing.Font ("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.labelControl1.IsGrayed = false;
      this.labelControl1.Location = new System.Drawing.Point (19, 23);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size (142, 13);
      this.labelControl1.TabIndex = 0;
      this.labelControl1.Text = "Generating, please wait";
      // progressControl
      this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
      this.progressControl.Controls.Add (this.marqueeProgressBarControl1);
      this.progressControl.Controls.Add (this.labelControl2);
      this.progressControl.Location = new System.Drawing.Point (56, -1);
      this.progressControl.Name = "progressControl";
      this.progressControl.Padding = new System.Windows.Forms.Padding (16);
      this.progressControl.Size = new System.Drawing.Size (218, 85);
      this.progressControl.TabIndex = 4;
      // The panel starts hidden; only progressDelayTimer_Tick shows it.
      this.progressControl.Visible = false;
      // marqueeProgressBarControl1
      this.marqueeProgressBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.marqueeProgressBarControl1.EditValue = 0;
      this.marqueeProgressBarControl1.Location = new System.Drawing.Point (21, 48);
      this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
      this.marqueeProgressBarControl1.Size = new System.Drawing.Size (176, 18);
      this.marqueeProgressBarControl1.TabIndex = 5;
      // labelControl2
      this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.labelControl2.Appearance.Font = new System.Drawing.Font ("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb (54, 59, 67);
      this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControl2.IsGrayed = false;
      this.labelControl2.Location = new System.Drawing.Point (21, 16);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size (179, 23);
      this.labelControl2.TabIndex = 0;
      this.labelControl2.Text = "Verarbeitung läuft";
      // progressDelayTimer
      this.progressDelayTimer.Interval = 500;
      this.progressDelayTimer.Tick += new System.EventHandler (this.progressDelayTimer_Tick);
      // MainTabUserControl
      this.Appearance.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
      this.Appearance.Font = new System.Drawing.Font ("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.Appearance.ForeColor = System.Drawing.Color.FromArgb (54, 59, 67);
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.Appearance.Options.UseForeColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      // progressControl is added before tabControl, so it comes first in the Controls collection
      // and sits above the docked tab control in z-order.
      this.Controls.Add (this.progressControl);
      this.Controls.Add (this.tabControl);
      this.Name = "MainTabUserControl";
      this.Size = new System.Drawing.Size (326, 376);
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit ();
      this.tabControl.ResumeLayout (false);
      this.webBrowserTabPage.ResumeLayout (false);
      this.areasTabPage.ResumeLayout (false);
      ((System.ComponentModel.ISupportInitialize)(this.pixtureBox1)).EndInit ();
      ((System.ComponentModel.ISupportInitialize)(this.progressControl)).EndInit ();
      this.progressControl.ResumeLayout (false);
      ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit ();
      this.ResumeLayout (false);
    }

    private System.ComponentModel.IContainer components;
    private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
    private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage webBrowserTabPage;
    private SolsaRel.Skinning.CustomTabControl.MyHelperXtraTabPage areasTabPage;
    /// <summary>
    /// The preview control docked in the first page; exposed through PreviewControl.
    /// </summary>
    private NorvoFen.Main.Main.Previewing.InternalPreviewControl.PreviewInlineEditingUserControl webBrowser;
    private NorvoFen.Main.Main.AreaSection.Combined.CombinedAreaListsUserControl combinedAreaListsControl;
    private SolsaRel.Skinning.CustomPictureBox.MyPictureBox pixtureBox1;
    private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
    private SolsaRel.Skinning.CustomPanel.PanelWithBorder.MyPanelWithBorderControl progressControl;
    private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl2;
    private SolsaRel.Skinning.CustomProgressBar.Normal.MyMarqueeProgressBarControl marqueeProgressBarControl1;
    /// <summary>
    /// Started by OnStartedBackgroundProcessing, stopped by its own first tick or by
    /// OnFinishedBackgroundProcessing.
    /// </summary>
    private System.Windows.Forms.Timer progressDelayTimer;

    #endregion
  }
}
