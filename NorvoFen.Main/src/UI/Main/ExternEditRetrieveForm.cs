/*
 * Lists articles and images that were changed in outside editors and lets the user import or
 * discard the selected ones. The caller passes the pending items to Fill, and each row keeps its
 * item in Tag for the button handlers. Load restores the saved placement and centers the form
 * before the list and columns are set up. Import and discard hand each selected item's path to the
 * host's external-edit manager and remove the row. The form then returns Cancel and closes when
 * shown modally, or hides when modeless so the same instance can be shown again. Placement is
 * saved on closing, and IsDiscard tells the caller whether discard ran.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.Web.ExternalEditing;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems;
using NorvoFen.RuntimeGui.Code;

namespace NorvoFen.Main.UI.Main
{
  public partial class ExternEditRetrieveForm : FormBase
  {
    private bool _discard;

    public ExternEditRetrieveForm()
    {
      InitializeComponent();
    }

    public void CenterToParent()
    {
      base.CenterToParent();
    }

    public override void UpdateUI()
    {
      base.UpdateUI();

      // Both action buttons need at least one selected row; this runs on load and on every
      // selection change.
      buttonReadInSelectedElements.Enabled = buttonDiscardChanges.Enabled = elementsListView.SelectedItems.Count > 0;
    }
    #region Fill

    public void Fill(ExternalEditModifyItem[] items)
    {
      // The list is cleared before the null check, so passing null leaves the list empty.
      elementsListView.Items.Clear();
      if (items == null)
      {
        return;
      }
      foreach (ExternalEditModifyItem item in items)
      {
        ListViewItem li = new ListViewItem();
        // The click handlers read the item back from Tag to get its path.
        li.Tag = item;
        if (item.ArticleItem != null)
        {
          li.Text = string.Format(Resources.Str_UITools_Article, item.ArticleItem.Name);
          // The keys "article" and "image" match the key names given to elementsImageList in
          // InitializeComponent.
          li.ImageKey = "article";
        }
        else if (item.ImageItem != null)
        {
          li.Text = string.Format(Resources.Str_UIMain_Image, item.ImageItem.Name);
          li.ImageKey = "image";
        }
        else
        {
          // An item with neither an article nor an image still gets a row, but with blank text and
          // no icon.
          li.Text = string.Empty;
          li.ImageKey = string.Empty;
        }
        elementsListView.Items.Add(li);
      }
    }
    #endregion
    public void SelectAllItems()
    {
      elementsListView.SelectAll();
    }

    public bool IsDiscard
    {
      get
      {
        return _discard;
      }
    }

    private void ExternEditRetrieveForm_Load(object sender, EventArgs e)
    {
      PersistanceHelper.RestoreState(this);
      CenterToParent();
      InitiallyFillLists();
      FillItemToControls();
      // The size handler is called directly so the single column is sized once before the form is
      // first shown.
      elementsListView_SizeChanged(null, null);
      UpdateUI();
    }

    private void elementsListView_SizeChanged(object sender, EventArgs e)
    {
      // One ratio per column: the single column takes 0.99 of the list width.
      double[] lvci = { .99 };
      FormHelper.ResizeListViewColumns(elementsListView, lvci);
    }

    private void buttonReadInSelectedElements_Click(object sender, EventArgs e)
    {
      using (WaitCursor wl = new WaitCursor(this))
      {
        foreach (ListViewItem li in elementsListView.SelectedItems)
        {
          ExternalEditModifyItem item = li.Tag as ExternalEditModifyItem;
          Host.Current.ExternEditManager.StopEditingItem(item.Path, ExternalEditStopAction.ApplyExternal);
          li.Remove();
        }
        // The dialog ends only when every row has been handled; otherwise it stays open for the
        // remaining rows.
        if (elementsListView.Items.Count <= 0)
        {
          if (Modal)
          {
            DialogResult = DialogResult.Cancel;
            Close();
          }
          else
          {
            Hide();
          }
        }
      }
    }

    private void buttonReadInLater_Click(object sender, EventArgs e)
    {
      if (Modal)
      {
        DialogResult = DialogResult.Cancel;
        Close();
        return;
      }
      // Hiding instead of closing keeps a modeless instance alive so it can be shown again.
      Hide();
    }

    private void buttonDiscardChanges_Click(object sender, EventArgs e)
    {
      foreach (ListViewItem li in elementsListView.SelectedItems)
      {
        ExternalEditModifyItem item = li.Tag as ExternalEditModifyItem;
        Host.Current.ExternEditManager.StopEditingItem(item.Path, ExternalEditStopAction.DiscardExternal);
        li.Remove();
      }
      // Unlike import, discard always ends the dialog, even if unselected rows remain.
      _discard = true;

      if (Modal)
      {
        DialogResult = DialogResult.Cancel;
        Close();
        return;
      }
      Hide();
    }

    private void ExternEditRetrieveForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Saves the state that RestoreState reads back in Load.
      PersistanceHelper.SaveState(this);
    }

    private void elementsListView_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateUI();
    }
  }
}
