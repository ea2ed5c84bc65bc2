/*
 * Shows the results of a hyperlink scan as ProgressInfoCalculated rows in a grid and lets the user
 * act on one selected row: jump to it, read its full description, or deactivate its article. Focus
 * and selection changes call PerformUpdateUI, and DoUpdateUI then enables or shows the three
 * buttons only for exactly one selected data row. The control also keeps a cached result list with
 * a completion flag, which callers fill, query and clear. Init should run before rows are drawn,
 * because RowCellStyle uses the colours it stores.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NorvoFen.Main.Tools.HyperLinkChecking
{
  public partial class CheckHyperlinksResultWizardContentControl : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
  {
    /// <summary>
    /// Starts as an empty list, so HasAny and HasValidCache return false until entries are added or
    /// a list is set.
    /// </summary>
    private BindingList<ProgressInfoCalculated> _cacheForLastScanResult =
      new BindingList<ProgressInfoCalculated>();

    /// <summary>
    /// True only when the cached scan ran to completion; ClearCache resets it to false.
    /// </summary>
    private bool _cacheForLastScanResultIsCompleted;
    private Color _redForeColor;
    private Color _normalForeColor;
    /// <summary>
    /// Stays null until the Goto button is clicked; callers read it through GetGotoItem once the
    /// form has closed.
    /// </summary>
    private ProgressInfoCalculated _gotoItem;

    public CheckHyperlinksResultWizardContentControl()
    {
      InitializeComponent();
    }

    public void Init()
    {
      this.buttonDetailsDialog.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;

      this._redForeColor = Color.Red;
      // Active rows use the skin's dialog text colour and inactive rows use red; see
      // linksGridView_RowCellStyle.
      this._normalForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;

      this.linksGridView.Init();
    }

    public ProgressInfoCalculated GetGotoItem() => this._gotoItem;

    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // Button state is not touched in design mode or while the application is exiting.
      if ((!NorvoFen.ExtendedControls.Core.DesignModeHelper.IsDesignMode) && (!NorvoFen.Main.AppHost.MainHost.Instance.IsExiting))
      {
        if (this.UuiController.ShouldProcess(information))
        {
          base.DoUpdateUI(information);

          // IsDataRow excludes non-data rows such as group rows; with two rows selected, or none,
          // Goto is disabled and Details is hidden.
          this.buttonGoto.Enabled = this.buttonDetailsDialog.Visible = this.linksGridView.SelectedRowsCount == 1 && this.linksGridView.IsDataRow(this.linksGridView.GetSelectedRows()[0]);
          // Deactivate needs the same single data row and is also hidden when that row's
          // IsInvisibleArea is true.
          this.buttonDeactivate.Visible = this.linksGridView.SelectedRowsCount == 1 && this.linksGridView.IsDataRow(this.linksGridView.GetSelectedRows()[0]) && !((ProgressInfoCalculated)this.linksGridView.GetRow(this.linksGridView.GetSelectedRows()[0])).IsInvisibleArea;
        }
      }
    }

    /// <summary>
    /// Binds the given list to the grid only; the cache field is not changed.
    /// </summary>
    public void SetDataSource(BindingList<ProgressInfoCalculated> ds)
    {
      this.linksGridControl.DataSource = ds;
      this.linksGridView.RefreshData();
    }

    private void linksGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      this.PerformUpdateUI(null);
    }

    private void linksGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
      this.PerformUpdateUI(null);
    }

    private void buttonGoto_Click(object sender, System.EventArgs e)
    {
      // Takes the first selected row, relying on the button being enabled only when exactly one
      // data row is selected.
      this._gotoItem = (ProgressInfoCalculated) this.linksGridView.GetRow(this.linksGridView.GetSelectedRows()[0]);

      // Damit das Form geschlossen wird.
      this.FindForm().DialogResult = DialogResult.Abort;
    }

    private void linksGridView_DoubleClick(object sender, System.EventArgs e)
    {
      // Button state is refreshed first, so PerformClick runs only when one data row is selected.
      this.PerformUpdateUI(null);

      if (this.buttonGoto.Enabled) this.buttonGoto.PerformClick();
    }

    private void buttonDetailsDialog_OpenLink(object sender, OpenLinkEventArgs e)
    {
      // Setting Handled stops the hyperlink editor's own link handling; a text dialog titled with
      // the link text shows the description instead.
      e.Handled = true;

      ProgressInfoCalculated m = (ProgressInfoCalculated) this.linksGridView.GetRow(this.linksGridView.GetSelectedRows()[0]);

      using(TextBoxForm textBoxes = new TextBoxForm(m.FullDescriptionIntelligent, this.buttonDetailsDialog.Text, 0, null))
      {
        textBoxes.ShowDialog(this);
      }
    }

    private void linksGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
      ProgressInfoCalculated info = (ProgressInfoCalculated) this.linksGridView.GetRow(e.RowHandle);

      // Each cell's colour follows the row's IsActive flag.
      e.Appearance.ForeColor = info.IsActive ? this._normalForeColor : this._redForeColor;
    }

    private void buttonDeactivate_Click(object sender, System.EventArgs e)
    {
      ProgressInfoCalculated info = (ProgressInfoCalculated) this.linksGridView.GetRow(this.linksGridView.GetSelectedRows()[0]);

      // The article is set inactive and stored with StoreInformation.All before the cache is
      // trimmed.
      WebArticle article = NorvoFen.Main.AppHost.MainHost.Instance.Project.ArticleManager.GetArticleByID(info.ArticleID);

      article.IsActive = false;
      article.Store(StoreInformation.All);

      // This removes every cached entry for the deactivated article.
      var ruledOut = this._cacheForLastScanResult.Where(r => r.ArticleID == info.ArticleID).ToList();

      if (ruledOut.Count > 0)
      {
        // The matches were copied with ToList, because removing from the list while Where still
        // enumerated it would throw; the UI refreshes only if something was removed.
        foreach (ProgressInfoCalculated r in ruledOut) this._cacheForLastScanResult.Remove(r);

        this.PerformUpdateUI(null);
      }
    }

    public void SetCacheForLastScanResult(BindingList<ProgressInfoCalculated> progressInfoCalculateds, bool prevIsCompleted)
    {
      // Keeps the passed reference, so later Add or Clear calls change the caller's list too.
      this._cacheForLastScanResult = progressInfoCalculateds;
      this._cacheForLastScanResultIsCompleted = prevIsCompleted;
    }

    public bool HasValidCache()
    {
      return this._cacheForLastScanResult.Any() && this._cacheForLastScanResultIsCompleted;
    }

    public BindingList<ProgressInfoCalculated> GetDataSource()
    {
      return this._cacheForLastScanResult;
    }

    public void ClearCache()
    {
      // Empties the list object itself, so every holder of the same reference sees it empty.
      this._cacheForLastScanResult.Clear();
      this._cacheForLastScanResultIsCompleted = false;
    }

    public bool HasAny()
    {
      // Unlike HasValidCache, ignores whether the scan completed.
      return this._cacheForLastScanResult.Count > 0;
    }

    public void AddToDataSource(ProgressInfoCalculated info)
    {
      // Appends without checking for duplicates.
      this._cacheForLastScanResult.Add(info);
    }
  }
}
