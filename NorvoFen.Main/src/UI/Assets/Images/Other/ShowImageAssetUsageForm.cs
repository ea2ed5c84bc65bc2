/*
 * Lists the pages and page items that use one image asset and lets the user choose one to go to.
 * Call Initialize before showing the form, because the scan started from Shown reads that asset.
 * The scan collects usages through a progress worker, and each result is appended to the grid as
 * it is reported. With no usages, the form explains this and closes with Cancel. Goto stores the
 * chosen ids in PageID and PageItemID and closes with Yes.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeBase;

namespace NorvoFen.Main.UI.Assets.Images.Other
{
  public partial class ShowImageAssetUsageForm : SolsaRel.General.Base.DevExpressXtraFormBase
  {
    public ShowImageAssetUsageForm()
    {
      InitializeComponent();
    }

    public void Initialize(WebImageAsset imageAsset)
    {
      _imageAsset = imageAsset;
    }

    public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
    {
      if (DesignMode)
        return;

      MainHost host = MainHost.Current;

      if (host.IsExiting)
        return;

      if (!UuiController.ShouldProcess(information))
        return;

      base.DoUpdateUI(information);

      // Goto is enabled only when exactly one row is selected, which buttonGoto_Click relies on.
      bool isSelected = elementsGridView.SelectedRowsCount == 1;
      buttonGoto.Enabled = isSelected;
    }

    /// <summary>
    /// Set by buttonGoto_Click; 0 means the chosen row is a page rather than a page item.
    /// </summary>
    public int PageItemID { get; private set; }

    public int PageID { get; private set; }

    private void scan()
    {
      // Starts from a new empty list so that add can cast DataSource back to List<Wrapper>.
      elementsGridControl.DataSource = new List<Wrapper>();
      elementsGridView.RefreshData();
      PerformUpdateUI(null);

      MainHost host = MainHost.Current;

      // Rows are not added in the work delegate; each Wrapper goes through ReportProgress and is
      // appended in the progress delegate.
      using (BackgroundWorkerLongProgressGui progress = new BackgroundWorkerLongProgressGui(host,
        delegate(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
          BackgroundWorkerLongProgress progresss = (BackgroundWorkerLongProgress)sender;

          WebImageAssetCollection assetCollection = new WebImageAssetCollection { _imageAsset };
          ImageAssetUsage[] results = MainHost.Current.WebProject.AssetManager.GetImageAssetsUsages(
            assetCollection);

          if (results != null)
          {
            foreach (ImageAssetUsage result in results)
            {
              Wrapper w = new Wrapper();

              // A page item id is stored negated so one int tells the two kinds apart, e.g. page
              // item 7 becomes -7, while page 3 stays 3.
              if (result.PageItemID > 0)
              {
                w.ID = -result.PageItemID;
              }
              else
              {
                w.ID = result.PageID;
              }

              w.PageName = result.PageName;
              w.PageItemName = result.PageItemName;

              progresss.ReportProgress(0, w);
            }
          }
        },
        delegate(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
          Wrapper addAction = e.UserState as Wrapper;
          add(addAction);
        }))
      {
      }

      // No rows after the scan means the asset is unused, so the dialog closes with Cancel.
      if (elementsGridView.RowCount <= 0)
      {
        host.MessageBoxShow(
          this,
          Resources.Str_UIAssets_TheImageIsNotUsedInYourWebProject,
          RuntimeBaseConfiguration.ApplicationTitle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Information);

        DialogResult = DialogResult.Cancel;
        Close();
      }
    }

    private void add(Wrapper item)
    {
      // The cast holds only after scan has set a List<Wrapper> as the data source.
      List<Wrapper> source = (List<Wrapper>)elementsGridControl.DataSource;
      source.Add(item);
      elementsGridView.RefreshData();
    }


    #region EVENT HANDLERS

    private void ShowImageAssetUsageForm_Load(object sender, EventArgs e)
    {
      CenterToParent();
      PerformUpdateUI(null);
    }

    private void ShowImageAssetUsageForm_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    #endregion

    /// <summary>
    /// Refreshes the UI first so that buttonGoto.Enabled matches the current selection before
    /// clicking.
    /// </summary>
    private void elementListView_DoubleClick(object sender, EventArgs e)
    {
      PerformUpdateUI(null);

      if (buttonGoto.Enabled)
        buttonGoto.PerformClick();
    }

    /// <summary>
    /// One grid row; PageName and PageItemName are bound by the columns' FieldName, and ID follows
    /// the sign rule in scan.
    /// </summary>
    private class Wrapper
    {
      public int ID { get; set; }
      public string PageName { get; set; }
      public string PageItemName { get; set; }
    }

    private void ShowImageAssetUsageForm_Shown(object sender, EventArgs e)
    {
      scan();
    }

    private WebImageAsset _imageAsset;

    private void buttonGoto_Click(object sender, EventArgs e)
    {
      // Takes the first selected row; the button is enabled only when one row is selected.
      Wrapper w = (Wrapper)elementsGridView.GetRow(elementsGridView.GetSelectedRows()[0]);
      int id = w.ID;

      if (id < 0) // PageItemID
      {
        // Reverses the sign rule: ID -7 gives PageItemID 7, and PageID is looked up from that page
        // item.
        PageItemID = -id;
        WebPageItem pi = MainHost.Current.WebProject.PageItemManager.GetPageItemByID(PageItemID);
        PageID = pi.PageID;
      }
      else // PageID
      {
        PageItemID = 0;
        PageID = id;
      }

      // Yes tells the caller to navigate, unlike OK or Cancel.
      DialogResult = DialogResult.Yes;
      Close();
    }

    private void elementsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void elementsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
      PerformUpdateUI(null);
    }

  }
}
