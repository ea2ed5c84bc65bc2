/*
 * Shows the plug-in modules known to the host's plug-in manager as one list-view group per module,
 * each group holding name and value rows, and opens the selected module's documentation through
 * the host shell. On load the form restores its saved layout, fills the list through
 * InitiallyFillLists and AddModuleToList, and then runs PerformUpdateUI, whose DoUpdateUI override
 * sets the documentation button. Each group's Tag carries its module, which DoUpdateUI and the
 * click handler read back from the selected row's group. The ShowDialog overloads show a notice
 * and skip opening when plug-ins are disabled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using IO = System.IO;
using DevExpress.XtraEditors;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using ResourceSource= NorvoFen.Main.Properties.Resources;

namespace NorvoFen.Main.UI.PlugIns {
  public partial class PlugInManageForm : DevExpressXtraFormBase {

    public PlugInManageForm() {
      InitializeComponent();
    }

    protected override void InitiallyFillLists() {
      base.InitiallyFillLists();
      // Clears earlier rows so a repeated fill does not duplicate them; a null module array leaves
      // the list empty.
      plugInsListView.Items.Clear();
      PlugInConnector.IPlugInModule[] modules =
        MainHost.Current.PlugInManager.AllPlugInModules;
      if (modules != null) {
        // counter is the zero-based position of each module, passed on so its group header shows
        // its place in the list.
        int counter = 0;
        foreach (PlugInConnector.IPlugInModule module in modules) {
          AddModuleToList(module, counter, modules.Length);
          counter++;
        }
      }
    }

    public new DialogResult ShowDialog() {
      // Returns OK without opening the form once CheckNotifyPlugInsDisabled has shown its notice,
      // the same result the close button gives.
      if (CheckNotifyPlugInsDisabled()) {
        return DialogResult.OK;
      }
      return base.ShowDialog();
    }

    public new DialogResult ShowDialog(IWin32Window owner) {
      if (CheckNotifyPlugInsDisabled()) {
        return DialogResult.OK;
      }
      return base.ShowDialog(owner);
    }

    public override void DoUpdateUI(UpdateUIInformation information) {
      if (!MainHost.Current.IsExiting) {
        if (UuiController.ShouldProcess(information)) {
          base.DoUpdateUI(information);
          // The button starts disabled on every pass and is enabled only for a single selected row
          // whose module has a non-empty completed documentation path.
          buttonDocumentation.Enabled = false;
          if (plugInsListView.SelectedItems.Count == 1) {
            PlugInConnector.IPlugInModule module =
              (PlugInConnector.IPlugInModule)plugInsListView.SelectedItems[0].Group.Tag;
            string doc = MainHost.Current.WebProject.CompletePaths(module.Assembly.DocumentationUrl);
            if (!string.IsNullOrEmpty(doc)) {
              buttonDocumentation.Enabled = true;
            }
          }
        }
      }
    }

    // ---- methods ----------------------------

    private bool CheckNotifyPlugInsDisabled() {
      if (MainHost.Current.WantDisablePlugIns) {
        MainHost.Current.MessageBoxShow(
          this,
          ResourceSource.Str_UIPlugIns_Disabled,
          RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle,
          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return true;
      }
      return false;
    }

    private void AddModuleToList(
        PlugInConnector.IPlugInModule module,
        int index, int count) {
      DeleteModuleInfos(module);
      // index is zero-based, so index 0 of count 3 for a module named X gives the header "1/3 -
      // X".
      string description =
        string.Format("{0}/{1} - {2}",
                      index + 1, count, module.Name);
      ListViewGroup group = new ListViewGroup(
        description, HorizontalAlignment.Left);
      group.Tag = module;
      plugInsListView.Groups.Add(group);
      AddGroupPair(group, ResourceSource.Str_UIPlugIns_Name,
                   module.Name);
      AddGroupPair(group, ResourceSource.Str_UITools_AssemblyName,
                   module.Assembly.Assembly.GetName().Name);
      AddGroupPair(group, ResourceSource.Str_UITools_AssemblyVersion,
                   module.Assembly.Assembly.GetName().Version.ToString());
      AddGroupPair(group, ResourceSource.Str_UITools_AssemblyDate,
                   IO.File.GetLastWriteTime(module.Assembly.Assembly.Location).ToString());
      AddGroupPair(group, ResourceSource.Str_UIPlugIns_AssemblyFriendlyName,
                   module.Assembly.Name);
      // The documentation row is added only when the completed path is non-empty, the same test
      // DoUpdateUI uses for the button.
      string doc = MainHost.Current.WebProject.CompletePaths(module.Assembly.DocumentationUrl);
      if (!string.IsNullOrEmpty(doc)) {
        AddGroupPair(group, ResourceSource.Str_UIPlugIns_HasDocumentation,
          ResourceSource.Str_Yes, "documentation");
      }
    }

    private void AddGroupPair(ListViewGroup group, string name, string value) {
      AddGroupPair(group, name, value, "plugin");
    }

    private void AddGroupPair(ListViewGroup group, string name, string value, string imageKey) {
      ListViewItem item = new ListViewItem();
      // A new ListViewItem starts with one subitem, so this adds one more to give the name and
      // value columns.
      while (item.SubItems.Count < 2) {
        item.SubItems.Add(string.Empty);
      }
      item.SubItems[0].Text = name;
      item.SubItems[1].Text = value;
      // The header text stored here is what DeleteModuleInfos compares against the module's
      // assembly friendly name, ignoring case.
      item.Tag = group.Header;
      item.ImageKey = imageKey;
      item.Group = group;
      // Only documentation rows are green; their image key also makes them the rows that react to
      // a double click.
      if (item.ImageKey == "documentation") {
        item.ForeColor = Color.Green;
      }
      plugInsListView.Items.Add(item);
    }

    private void DeleteModuleInfos(PlugInConnector.IPlugInModule module) {
      // Matches are gathered first and removed afterwards because the item collection cannot
      // change while foreach enumerates it.
      List<ListViewItem> itemsToRemove = new List<ListViewItem>();
      foreach (ListViewItem item in plugInsListView.Items) {
        if (item.Tag is string) {
          if (string.Compare(item.Tag as string,
                             module.Assembly.Name, true) == 0) {
            itemsToRemove.Add(item);
          }
        }
      }
      foreach (ListViewItem removeItem in itemsToRemove) {
        plugInsListView.Items.Remove(removeItem);
      }

      foreach (ListViewGroup item in plugInsListView.Groups) {
        if (string.Compare(item.Name, module.Name, true) == 0) {
          plugInsListView.Groups.Remove(item);
          // Leaving the loop right after Remove keeps foreach from going on over the changed group
          // collection.
          break;
        }
      }
    }

    // ---- events -----------------------------

    private void PlugInManageForm_Load(
        object sender, EventArgs e) {
      // Skipped in the designer. The list is filled before the column resize and before
      // PerformUpdateUI sets the documentation button.
      if (!DesignMode) {
        PersistanceHelper.RestoreState(this);
        CenterToParent();
        InitiallyFillLists();
        FillItemToControls();
        // Called directly with null arguments, which the handler ignores, to size the columns once
        // for the first layout.
        plugInsListView_SizeChanged(null, null);
        PerformUpdateUI();
      }
    }

    private void PlugInManageForm_FormClosing(
        object sender, FormClosingEventArgs e) {
      PersistanceHelper.SaveState(this);
    }

    private void plugInsListView_SizeChanged(object sender, EventArgs e) {
      FormHelper.ResizeListViewColumns(plugInsListView,
        new double[] { 0.0, 0.99 });
    }

    private void plugInsListView_SelectedIndexChanged(
        object sender, EventArgs e) {
      PerformUpdateUI();
    }

    private void buttonDocumentation_Click(object sender, EventArgs e) {
      // Holds because DoUpdateUI enables the button only with exactly one selected row; the
      // assertion runs only in debug builds.
      Debug.Assert(plugInsListView.SelectedItems.Count == 1);
      PlugInConnector.IPlugInModule module =
        (PlugInConnector.IPlugInModule)plugInsListView.SelectedItems[0].Group.Tag;
      string doc = MainHost.Current.WebProject.CompletePaths(module.Assembly.DocumentationUrl);
      MainHost.Current.ShellExecute(doc, OutputInformation.All);
    }

    private void plugInsListView_DoubleClick(object sender, EventArgs e) {
      if (plugInsListView.SelectedItems.Count == 1) {
        // Only the documentation row starts the same path as the documentation button.
        if (plugInsListView.SelectedItems[0].ImageKey == "documentation") {
          buttonDocumentation.PerformClick();
        }
      }
    }

  }

}
