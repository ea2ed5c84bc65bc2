/*
 * Edits one web page's workflow settings: Initialize loads the page's workflow instance and
 * disabled flag into the selector and check box, and FillControlsToItem writes them back. When the
 * selection matches the parent's instance, no instance is stored, so the page keeps inheriting.
 * Selection changes refresh an icon and tooltip that show whether the instance is inherited or
 * assigned. The reset button opens a context menu whose entries, after a Yes/No confirmation, walk
 * the page's descendants on a non-cancellable progress worker, clearing their own instances or
 * setting their disabled flag and storing each changed page. Initialize must run first, since
 * every other member reads the page it sets.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Workflow.Configuration;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.WorkflowStoreBehaviours;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.UI.Pages
{
    public partial class PageWorkflowSettingsControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Null until Initialize runs; FillControlsToItem and IsCurrentInstanceInherited
        /// dereference it without a check.
        /// </summary>
        WebPage _page;
        /// <summary>
        /// Stays false while Initialize fills the controls, so any selection change raised before
        /// then only clears tooltips.
        /// </summary>
        bool _initialized;


        public PageWorkflowSettingsControl()
        {
            InitializeComponent();
        }


        public override void FillControlsToItem()
        {
            base.FillControlsToItem();
            // Example: the parent's instance has InstanceID 7 and the selection also has ID 7, so
            // null is stored and the page goes on inheriting.
            _page.SetNonInheritedWorkflowInstance(IsCurrentInstanceInherited ? null : workflowInstanceSelectControl.SelectedInstance);
            _page.WorkflowDisabled = disableWorkflowCheckBox.Checked;
        }


        public void Initialize(WebPage page)
        {
            _page = page;

            // Project folders can't have workflow disabled here; the Enabled test below also keeps
            // the box unchecked for them.
            if (page is WebProjectFolder)
            {
                disableWorkflowCheckBox.Checked = false;
                this.disableWorkflowCheckBox.Enabled = false;
            }

            workflowInstanceSelectControl.SelectedInstance = _page.GetWorkflowInstance(OutputInformation.All);
            disableWorkflowCheckBox.Checked = this.disableWorkflowCheckBox.Enabled && _page.WorkflowDisabled;
            _initialized = true;
            // Refreshes the icon once now that _initialized is set; the handler ignores sender and
            // e, so nulls are fine.
            workflowInstanceSelectControl_SelectedIndexChanged(null, null);
        }


        private void workflowInstanceSelectControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // RemoveAll drops every tooltip on toolTip1, including those set in
            // InitializeComponent, before the icon's tooltip is set again.
            toolTip1.RemoveAll();
            if (_initialized)
            {
                // For project folders the icon is left as it is and gets no tooltip.
                if (_page is WebProjectFolder)
                {
                    return;
                }
                else if ( IsCurrentInstanceInherited )
                {
                    toolTip1.SetToolTip(workflowInheritanceState, Resources.SR_PageWorkflowSettingsControl_workflowInstanceSelectControlSelectedIndexChanged_WorkflowInstance);
                    workflowInheritanceState.Image = workflowImageList.Images["inherited-workflow"];
                }
                else
                {
                    toolTip1.SetToolTip(workflowInheritanceState, Resources.SR_PageWorkflowSettingsControl_workflowInstanceSelectControlSelectedIndexChanged_AssignedWorkflowInstance);
                    workflowInheritanceState.Image = workflowImageList.Images["workflow"];
                }
            }
        }


        /// <summary>
        /// A page without a parent page or project folder never counts as inheriting, even when
        /// nothing is selected.
        /// </summary>
        protected bool IsCurrentInstanceInherited
        {
            get
            {
                WebPage inheritFrom = _page.ParentPageOrProjectFolder;

                if (inheritFrom == null)
                {
                    return false;
                }

                WorkflowStoreBehaviourInstance currentInstance = workflowInstanceSelectControl.SelectedInstance;
                WorkflowStoreBehaviourInstance inheritedInstance = inheritFrom.GetWorkflowInstance(OutputInformation.All);

                // Both null counts as inherited; if only one is null they differ; otherwise the
                // InstanceID values decide.
                if (currentInstance == null && inheritedInstance == null) return true;
                if (currentInstance == null || inheritedInstance == null) return false;
                if (currentInstance.InstanceID == inheritedInstance.InstanceID) return true;
                return false;
            }
        }


        /// <summary>
        /// Handles the clear menu item, not the button, which only opens the menu.
        /// </summary>
        private void buttonResetChildInstances_Click(object sender, EventArgs e)
        {
            if (MainHost.Current.MessageBoxShow(this, Resources.Str_UIPages_ConfirmResetWorkflowChildInstances, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                doClearChildPageWorkflowInstances(FindForm(), _page);
                // Disabled after one run, so this control can't start the same walk twice.
                clearWorkflowInstanceOnAllChildPagesToolStripMenuItem.Enabled = false;
            }
        }


        private static void doClearChildPageWorkflowInstances(IWin32Window form, WebPage page)
        {
            MainHost host = MainHost.Current;

            // The clearing happens in the delegate passed with CanNotCancel; the using block only
            // disposes the worker object.
            using (new BackgroundWorkerLongProgressGui(host, (sender, e) =>
            {
                // False leaves the starting page's own instance untouched; only its descendants
                // are cleared.
                doRecurseDoClearChildPageWorkflowInstances(page, false);
            }, BackgroundWorkerLongProgressGui.CancellationMode.CanNotCancel, form))
            {
            }
        }


        /// <summary>
        /// Depth-first walk over ChildPages; a null page ends that branch. Pages with no
        /// non-inherited instance are not stored, but their children are still visited.
        /// </summary>
        private static void doRecurseDoClearChildPageWorkflowInstances(WebPage page, bool processPageItself)
        {
            if (page != null)
            {
                if (processPageItself)
                {
                    WorkflowStoreBehaviourInstance wsbi = page.GetNonInheritedWorkflowInstance(OutputInformation.All);

                    if (wsbi != null)
                    {
                        page.SetNonInheritedWorkflowInstance(null);
                        page.Store(OutputInformation.All);
                    }
                }

                WebPageCollection pageCollection = page.ChildPages;

                foreach (WebPage p in pageCollection)
                {
                    doRecurseDoClearChildPageWorkflowInstances(p, true);
                }
            }
        }


        private void deactivateWorkflowOnAllChildPagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MainHost.Current.MessageBoxShow(this, Resources.Str_UIPages_ConfirmDeactivateWorkflowChildInstances, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // True here means every descendant gets WorkflowDisabled set.
                doSetChildPageWorkflowEnableDisableInstances(FindForm(), _page, true);
                deactivateWorkflowOnAllChildPagesToolStripMenuItem.Enabled = false;
            }
        }


        private void activateWorkflowOnAllChildPagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MainHost.Current.MessageBoxShow(this, Resources.Str_UIPages_ConfirmActivateWorkflowChildInstances, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // False here means every descendant gets WorkflowDisabled cleared.
                doSetChildPageWorkflowEnableDisableInstances(FindForm(), _page, false);
                activateWorkflowOnAllChildPagesToolStripMenuItem.Enabled = false;
            }
        }


        private static void doSetChildPageWorkflowEnableDisableInstances(IWin32Window form, WebPage page, bool disable)
        {
            MainHost host = MainHost.Current;

            using (new BackgroundWorkerLongProgressGui(host, (sender, e) =>
            {
                doRecurseDoSetChildPageWorkflowEnableDisableInstances(page, false, disable);
            }, BackgroundWorkerLongProgressGui.CancellationMode.CanNotCancel, form))
            {
            }
        }


        /// <summary>
        /// Store runs only where the flag differs. Example: with disable true, an already disabled
        /// child is not stored, yet its own children are still checked.
        /// </summary>
        private static void doRecurseDoSetChildPageWorkflowEnableDisableInstances(WebPage page, bool processPageItself, bool disable)
        {
            if (page != null)
            {
                if (processPageItself)
                {
                    if (page.WorkflowDisabled != disable)
                    {
                        page.WorkflowDisabled = disable;
                        page.Store(OutputInformation.All);
                    }
                }

                WebPageCollection pageCollection = page.ChildPages;

                foreach (WebPage p in pageCollection)
                {
                    doRecurseDoSetChildPageWorkflowEnableDisableInstances(p, true, disable);
                }
            }
        }

        private void buttonResetChildInstances_Click_1(object sender, EventArgs e)
        {
            // The cast relies on this handler being wired only to the button, whose
            // ContextMenuStrip is contextMenuStrip1; Point(0, Height) opens the menu below the
            // button's bottom-left corner.
            Control s = (Control) sender;
            s.ContextMenuStrip.Show(s, new Point(0, s.Height));
        }
    }
}
