/*
 * Gathers every asset of a given type that is waiting in a given workflow state and streams each
 * one into the list while a progress window is shown. The worker delegate walks all workflow store
 * behaviour instances of the current project and asks each one for matching assets for the current
 * user. It reports each asset ID only once, passing the asset as the progress state. The progress
 * delegate then hands it to the add callback. FillAsync empties the list, refreshes the buttons
 * and starts this loader with the ToRelease state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.Repositories;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Workflow;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.WorkflowStoreBehaviours;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeGui.Progress;
using Ralvenor.EnterpriseLibrary.Windows.Controls;

namespace NorvoFen.Main.UI.Workflow.Status.ToRelease
{
    partial class AssetsToReleaseUserControl
    {
        /// <summary>
        /// Callback that receives one gathered asset at a time; FillAsync passes AddAssetToList so
        /// each asset becomes a list row.
        /// </summary>
        public delegate void AddAssetToListDelegate(WebAsset asset);

        /// <summary>
        /// Performs the real loader process.
        /// </summary>
        /// <param name="assetType">The asset type.</param>
        /// <param name="addDelegate"></param>
        /// <param name="workflowState">State of the workflow.</param>
        internal static void CoreDoFillAsync(
            AssetType assetType,
            AddAssetToListDelegate addDelegate,
            WorkflowState workflowState)
        {
            MainHost host = MainHost.Current;

            using (BackgroundWorkerLongProgressGui loader =
                new BackgroundWorkerLongProgressGui(host,
                    // Check workflow.
                    delegate(object sender, DoWorkEventArgs e)
                        {
                            BackgroundWorkerLongProgress backgroundWorker
                                = (BackgroundWorkerLongProgress)sender;

                            // IDs already reported in this run, so an asset returned by several
                            // behaviours appears once: IDs 7, 9 from the first and 9, 12 from the
                            // second report 7, 9, 12.
                            List<int> dummyCheck = new List<int>();

                            foreach (
                                WorkflowStoreBehaviourInstance wsbInst in
                                    MainHost.Current.WebProject.WorkflowManager.
                                        StoreBehaviourInstances)
                            {

                                // Instances that yield no behaviour class give a null collection
                                // and are skipped below.
                                WorkflowStoreBehaviourBase wsb =
                                    wsbInst.GetClassForEntity(null);
                                WebAssetCollection collection =
                                    wsb == null
                                        ? null
                                        : wsb.GetAssetsWithWorkflowState(
                                            MainHost.Current.WebProject.Settings.
                                                CurrentUser,
                                            assetType,
                                            workflowState,
                                            new OutputInformation());

                                if (collection != null)
                                {
                                    foreach (WebAsset asset in collection)
                                    {
                                        // Check for a previously already added asset
                                        // in this workflow state.
                                        if (
                                            !dummyCheck.Contains(asset.ID)
                                         )
                                        {
                                            dummyCheck.Add(asset.ID);
                                            // The percentage stays 0 because the total is not
                                            // known up front; the asset itself travels as
                                            // UserState to the progress delegate.
                                            backgroundWorker.ReportProgress(0, asset);
                                        }
                                    }
                                }
                            }
                        },
                    delegate(object sender, ProgressChangedEventArgs e)
                        {
                            // Unpacks the asset reported by the worker so the add callback builds
                            // one row per unique asset.
                            WebAsset asset = e.UserState as WebAsset;
                            addDelegate(asset);
                        },
                    Resources.SR_AssetsToReleaseUserControl_FillAsync_ElementsAreBeingGathered,
                    BackgroundWorkerLongProgressGui.CancellationMode.None)
                )
            {
            }
        }

        /// <summary>
        /// Performs the asynchronous fill process.
        /// </summary>
        public void FillAsync()
        {
            // Clearing first keeps a refill from appending duplicates of rows already shown.
            assetsListView.Items.Clear();

            // Refreshes button states and the count label against the now empty list before
            // gathering starts.
            PerformUpdateUI();

            CoreDoFillAsync(_assetType, AddAssetToList, WorkflowState.ToRelease);
        }

        /// <summary>
        /// Performs the initial fill process.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // One type per column in display order; the fourth matches the DateTime kept in the
            // date sub-item's Tag by UpdateAssetInList.
            assetsListView.ColumnTypes = new Type[] { 
                typeof(string), typeof(string), typeof(string), typeof(DateTime) };
        }

        private const int _assetIDToGoto = 0;

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(
            System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public int AssetIDToGoto
        {
            get { return _assetIDToGoto; }
        }

        /// <summary>
        /// Combined with the selection count in DoUpdateUI: the goto button is enabled only when
        /// this is true and exactly one row is selected.
        /// </summary>
        private bool _gotoEnabled = true;

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(
            System.ComponentModel.EditorBrowsableState.Never)]
        public bool GotoEnabled
        {
            get { return _gotoEnabled; }
            set { _gotoEnabled = value; }
        }
    }
}
