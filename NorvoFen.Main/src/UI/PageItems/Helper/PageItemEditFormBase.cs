/*
 * Provides a base edit dialog for the web page item held in PageItem. When it loads outside the
 * designer, it restores the saved window state, fills its lists, writes the item into the controls
 * and refreshes the UI. When it closes, it saves that state again. The OK and Preview buttons both
 * copy the controls back into the item and run DoValidate before the item's own Validate, so
 * subclasses add checks by overriding DoValidate.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using NorvoFen.RuntimeBase.App;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.Main.Code;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.UI.PageItems.Helper
{
    /// <remarks/>
    public class PageItemEditFormBase : SolsaRel.General.Base.DevExpressXtraFormBase
    {
        /// <remarks/>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public WebPageItem PageItem { get; set; }

        /// <remarks/>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected WebPageAreaInfo AreaInfo
        {
            get
            {
                // Null is returned when there is no item or it has no area name, so callers must
                // handle a missing area.
                if (this.PageItem == null || string.IsNullOrEmpty(this.PageItem.AreaName))
                {
                    return null;
                }

                WebPageAreaInfoCollection areaInfos = this.PageItem.WebProject.SettingsTemplateLink.PrimaryTemplateProject.GetAreaInfos(this.PageItem.Page);
                WebPageAreaInfo areaInfo;
                // An area name that is not among the primary template project's area infos also
                // yields null instead of throwing.
                if (!areaInfos.AreaInfos.TryGetValue(this.PageItem.AreaName, out areaInfo)) { return null; }
                return areaInfo;
            }
        }

        /// <remarks/>
        protected override void OnLoad(EventArgs e)
        {
            // At design time all of this is skipped and only base.OnLoad runs.
            if (! this.DesignMode)
            {
                // The state is restored from in-memory storage with a suggested zoom of 75
                // percent, capped at 700 pixels wide, and the window ratio is ignored.
                RestoreInformation ri = new RestoreInformation();
                ri.RespectWindowRatio = false; 
                ri.SuggestZoomPercent = 75;
                ri.MaxZoomPixelHorizontal = 700;
                PersistanceHelper.RestoreState(InMemoryStorage, this, ri);
                this.CenterToParent();

                // The lists are filled before FillItemToControls runs, so their contents are in
                // place when the item's values are shown.
                this.InitiallyFillLists();
                this.FillItemToControls();

                this.PerformUpdateUI(null);
            }

            base.OnLoad(e);
        }

        /// <remarks/>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(InMemoryStorage, this);
            base.OnFormClosing(e);
        }

        /// <remarks/>
        public virtual void DecideAndStore(WebPageItem pageItem)
        {
            pageItem.Store(OutputInformation.All);
        }

        /// <remarks/>
        protected virtual void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.FillControlsToItem();
                this.DoValidate();
                this.PageItem.Validate();
                this.DialogResult = DialogResult.OK;
            }
            catch (ValidationException)
            {
                // Setting DialogResult to None keeps the dialog open after a failed validation,
                // and the exception is rethrown to the caller.
                this.DialogResult = DialogResult.None;
                throw;
            }
        }

        /// <remarks/>
        protected virtual void buttonPreview_Click(object sender, EventArgs e)
        {
            // Unlike OK, a ValidationException here is swallowed, so the dialog stays open and no
            // preview is shown.
            try
            {
                using (WaitCursor cursor = new WaitCursor(this))
                {
                    this.FillControlsToItem();
                    this.DoValidate();
                    this.PageItem.Validate();
                    // The item is stored before the preview command runs, so the preview is built
                    // from the edited values.
                    this.PageItem.Store(null, OutputInformation.All);

                    NorvoFen.Main.Code.CommandRouting.Core.UICommandArgs args1 = new NorvoFen.Main.Code.CommandRouting.Core.UICommandArgs();
                    args1.Values["page-item"] = this.PageItem;
                    NorvoFen.Main.Code.CommandRouting.Core.UICommandRoutingEngine.Current.ExecuteCommand(NorvoFen.Main.Code.CommandRouting.AppCommandTypes.ShowWebsiteLocalPreview, args1);
                }
            }
            catch (ValidationException)
            {
            }
        }

        /// <remarks/>
        protected virtual void DoValidate()
        { 
        }
    }
}
