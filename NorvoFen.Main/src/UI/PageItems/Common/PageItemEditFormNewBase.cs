/*
 * Provides a base edit form for a page item that copies the item into its controls on load and
 * back into the item when OK or Preview is pressed. On load it restores the saved window layout,
 * centres on the parent, fills lists, loads the item's values and refreshes the UI; on closing it
 * saves the layout. The OK handler validates the item, asks the workflow question, and keeps the
 * answer, comment and release choice in fields. The caller then calls DecideAndStore, which reads
 * those fields to choose how the item is saved. Preview saves the item without moving it in the
 * workflow and then routes a preview command for it.
 */
#region Usings

using System;
using System.Windows.Forms;

using Ralvenor.EnterpriseLibrary.Windows;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;

using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.CommandRouting.Core;

using NorvoFen.RuntimeBase.App; // ValidationException
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Parsing.CodeFragments;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Packages;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Workflow;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Workflow.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.WorkflowStoreBehaviours;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

using NorvoFen.RuntimeGui.BaseControls;

using NorvoFen.Main.UI.ChangeLog;
#endregion

namespace NorvoFen.Main.UI.PageItems.Common
{
    public class PageItemEditFormNewBase : DevExpressXtraFormBase
    {
        #region Class definition.

        public NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common.WebPageItem PageItem
        {
            get { return _pageItem; }
            set { _pageItem = value; }
        }

        private WebPageItem _pageItem;

        /// <summary>
        /// Returns the area this item sits in, looked up among the page's areas in the project's
        /// primary template project; null when there is no item, the item has no area name, or the
        /// name is not among those areas.
        /// </summary>
        protected NorvoFen.RuntimeBusinessLogic.Webbing.Pages.WebPageAreaInfo AreaInfo
        {
            get
            {
                if (this._pageItem == null || string.IsNullOrEmpty(_pageItem.AreaName))
                    return null;

                WebPageAreaInfoCollection areaInfos = this._pageItem.WebProject.PrimaryTemplateProject.GetAreaInfos(_pageItem.Page);
                WebPageAreaInfo areaInfo;
                if (!areaInfos.AreaInfos.TryGetValue(this._pageItem.AreaName, out areaInfo))
                    return null;

                return areaInfo;
            }
        }

        /// <summary>
        /// These three fields are written by buttonOK_Click and read later by DecideAndStore, so
        /// they carry the user's workflow choice from the dialog to the store step.
        /// </summary>
        private bool _wantReleaseImmediately;
        private string _workflowComment;
        private DialogResult _workflowContinueResult;

        #endregion

        #region Workflow.

        /// <summary>
        /// Items without workflow skip the dialog and count as Yes with no comment, so callers can
        /// treat both cases alike; otherwise the dialog's result, comment and release flag are
        /// passed back.
        /// </summary>
        protected DialogResult CheckShowWorkflowDialog(out string comment, out bool wantReleaseImmediately)
        {
            if (!this.PageItem.IsWorkflowEnabled)
            {
                comment = null;
                wantReleaseImmediately = false;
                return DialogResult.Yes;
            }

            using (NorvoFen.Main.UI.Workflow.Comments.QueryPageItemForwardForm dialog = new NorvoFen.Main.UI.Workflow.Comments.QueryPageItemForwardForm())
            {
                dialog.Initialize(this._pageItem);

                DialogResult result = dialog.ShowDialog(this);
                comment = dialog.NewComment;
                wantReleaseImmediately = dialog.WantReleaseImmediately;

                return result;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The designer also runs OnLoad, so the layout, the lists and the item are only
            // touched at run time.
            if (!DesignMode)
            {
                RestoreInformation ri = new RestoreInformation();
                ri.RespectWindowRatio = false;
                ri.SuggestZoomPercent = 70;
                PersistanceHelper.RestoreState(this, ri);
                this.CenterToParent();

                // Lists are filled before the item's values go into the controls, so selections
                // such as a combo entry can find their item.
                this.InitiallyFillLists();
                this.FillItemToControls();
                this.PerformUpdateUI();
            }
            // base.OnLoad runs last, so Load handlers see controls that are already filled.
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this);
            base.OnFormClosing(e);
        }

        #endregion

        #region Decide store behaviour.

        /// <summary>
        /// For workflow items this needs buttonOK_Click to have run first: Yes stores and either
        /// releases it as a minor change or forwards it, depending on the release flag; No stores
        /// it and leaves it at its step. Any other stored result, including the default None when
        /// OK never ran, throws.
        /// </summary>
        public virtual void DecideAndStore(WebPageItem pageItem)
        {
            if (pageItem.IsWorkflowEnabled)
            {
                switch (this._workflowContinueResult)
                {
                    case DialogResult.Yes:
                        if (this._wantReleaseImmediately)
                        {
                            pageItem.StoreAndRelease(this._workflowComment, new DictionaryBuilder().Set("MinorChange", true).Get(), OutputInformation.All);
                        }
                        else
                        {
                            pageItem.StoreAndForward(this._workflowComment, null, OutputInformation.All);
                        }
                        break;
                    case DialogResult.No:
                        pageItem.StoreAndStay(this._workflowComment, null, OutputInformation.All);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(string.Format("Unexpected workflowContinueResult '{0}'.", this._workflowContinueResult));
                }
            }
            else
            {
                pageItem.Store(OutputInformation.All);
            }
        }

        #endregion

        /// <summary>
        /// Returns null unless a derived form supplies a change-log control.
        /// </summary>
        protected virtual NorvoFen.Main.UI.ChangeLog.ItemChangeLogUserControl ChangeLogUserControl
        {
            get { return null; }
        }

        #region Button event handling.

        /// <summary>
        /// Copies the controls into the item and validates before asking the workflow question. If
        /// the question is cancelled, DialogResult stays None and the form stays open so the user
        /// can keep editing.
        /// </summary>
        protected virtual void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.FillControlsToItem();
                this.PageItem.Validate();

                this._workflowContinueResult = this.CheckShowWorkflowDialog(out this._workflowComment, out this._wantReleaseImmediately);
                this.DialogResult = this._workflowContinueResult == DialogResult.Cancel ? DialogResult.None : DialogResult.OK;
            }
            catch (NorvoFen.RuntimeBase.App.ValidationException)
            {
                // A failed validation must not close the form, so the result is reset before the
                // exception is rethrown.
                this.DialogResult = DialogResult.None;
                throw;
            }
        }

        /// <summary>
        /// Saves the current edits so the preview can show them; for workflow items StoreAndStay
        /// saves without a comment and leaves the item at its step. It then asks the command router
        /// to show the page's latest workflow preview for this item.
        /// </summary>
        protected virtual void buttonPreview_Click(object sender, EventArgs e)
        {
            try
            {
                using (WaitCursor wc = new WaitCursor(this))
                {
                    this.FillControlsToItem();
                    this.PageItem.Validate();

                    if (this.PageItem.IsWorkflowEnabled)
                        this.PageItem.StoreAndStay(null, null, OutputInformation.All);
                    else
                        this.PageItem.Store(null, OutputInformation.All);

                    UICommandArgs cmdArgs = new UICommandArgs();
                    cmdArgs.Values["page-item"] = this._pageItem;
                    NorvoFen.Main.Code.CommandRouting.Core.UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageLatestWorkflowPreview, cmdArgs);
                }
            }
            catch (NorvoFen.RuntimeBase.App.ValidationException)
            {
                throw;
            }
        }

        #endregion
    }
}
