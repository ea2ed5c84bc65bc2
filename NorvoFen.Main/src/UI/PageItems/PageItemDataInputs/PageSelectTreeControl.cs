/*
 * Restores the tree's last selected node path from persisted settings on Load, but only when no
 * page is already selected, and saves the path again after every selection change. The storage key
 * is built from the control's Name, so that name must stay stable for saved selections to be
 * found.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.UI.Main.PageSection;
using SolsaRel.Specialized.MainForm.CustomTree;
using SolsaRel.Skinning.CustomTreeList;
using SolsaRel.General.ExtendedTree;
using Zeta.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.Main.UI.PageItems.PageItemDataInputs
{
	/// <summary>
	/// Custom control used for selecting dynamic page tree node.
	/// </summary>
	public class PageSelectTreeControl : MainPageTreeUserControlNew
	{
		private IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer code
		private void InitializeComponent()
		{
			this.SuspendLayout();

			this.Name = "PageSelectTreeControl";
			this.Load += new System.EventHandler(this.PageSelectTreeControl_Load);

			this.ResumeLayout(false);
		}
		#endregion

		public PageSelectTreeControl()
		{
			InitializeComponent();
			if (!this.DesignMode)
			{
				TreeListHelper.ConfigureTreeUI(this.TreeView);
				GroupBoxPageTreeEnabler.SetTreeColors(this.TreeView);
				this.TreeView.OptionsView.ShowRoot = false;
			}
		}

		private void PageSelectTreeControl_Load(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				// A page selected before Load keeps its selection instead of being replaced by the
				// saved path.
				if (this.TreeView.SelectedPageID == 0)
				{
					// The "as" cast yields null when the stored value is not a string array.
					string[] selectedNodePath = PersistanceHelper.DeserializeValue(this.Name + ".SelectedNodePath") as string[];
					this.TreeView.SelectNodePath(selectedNodePath);
				}
				// The handler is attached after the restore, so selections made during the restore
				// are not saved back by it.
				TreeView.AfterSelect += new EventHandler(this.PageTreeView_AfterSelect);
			}
		}

		private void PageTreeView_AfterSelect(object sender, EventArgs e)
		{
			string[] currentNodePath = this.TreeView.CurrentSelectedNodePath;
			PersistanceHelper.SerializeValue(this.Name + ".SelectedNodePath", currentNodePath);
		}
	}
}
