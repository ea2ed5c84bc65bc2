/*
 * Dialog for editing a layout and choosing one of its variants, with editor panels, a browser
 * preview and three controllers that split the work. Call Initialize before showing the form: it
 * stores the original layout and variant and makes sure a default variant exists. When the dialog
 * closes, each controller is notified, and the editor controller is told whether the user
 * confirmed. Afterwards GetNewLayout and GetNewVariantFileName return the working copy and the
 * selected variant after OK, or the originals otherwise. CleanupTemporaryFiles then destroys the
 * editing context.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.General.Base;
using NorvoFen.Main.UI.Main;
using SolsaRel.Skinning;
using SolsaRel.Specialized.LayoutDesigner;
using NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Full;
using NorvoFen.Main.UI.LayoutDesigner.Main.Editors.Simple;

namespace NorvoFen.Main.UI.LayoutDesigner.Main
{
    public partial class LayoutDesignerMainForm : DevExpressXtraFormBase
    {
        #region Private Fields

        /// <summary>
        /// The controllers are built before InitializeComponent, so they exist before any
        /// designer-created control is set up.
        /// </summary>
        private readonly MainLayoutDesignerPreviewController _previewController;
        private readonly MainLayoutDesignerEditorController _editorController;
        private readonly MainLayoutDesignerLayoutAndVariantSelectController _selectController;

        /// <summary>
        /// Holds the working copy returned after OK. Ctrl+left-click on the bottom panel opens its
        /// base folder.
        /// </summary>
        private LayoutEditingTemporaryContext _editingContext;
        /// <summary>
        /// The original layout and variant are returned whenever the dialog ends without OK.
        /// </summary>
        private Layout _originalLayout;
        private LayoutSnapshot _originalVariant;

        private bool _isClosing;

        private readonly WheelSupport _wheelSupport;

        #endregion

        #region Constructors

        public LayoutDesignerMainForm()
        {
            _previewController = new MainLayoutDesignerPreviewController();
            _editorController = new MainLayoutDesignerEditorController();
            _selectController = new MainLayoutDesignerLayoutAndVariantSelectController();

            InitializeComponent();

            // Default buttons, skin colours and wheel support are set up only at run time, so
            // _wheelSupport stays null in the designer.
            if (!DesignMode)
            {
                AcceptButton = buttonOK;
                CancelButton = buttonCancel;

                variantsControl.BackColor = SkinHelper.HeaderAreaBackgroundColor;
                changeLayoutHyperlink.ForeColor = SkinHelper.FormElementTextColor;

                _wheelSupport = new WheelSupport(this);
                _wheelSupport.OnGetChildControl += OnWheelSupportGetChildControl;
            }
        }

        #endregion

        #region OnWheelSupportGetChildControl

        /// <summary>
        /// Gives the preview's inner WebBrowser as the wheel target, but only while the preview
        /// exists and is visible.
        /// </summary>
        private Control OnWheelSupportGetChildControl(Control control)
        {
            //Don't do anything unless preview control is visible
            WebBrowserUserControl browserControl = previewControl;

            if (browserControl == null || !browserControl.Visible)
                return null;

            return browserControl.WebBrowser;
        }

        #endregion

        #region Public

        #region Initialize

        public void Initialize(Layout layout, LayoutSnapshot variant)
        {
            _originalLayout = layout;
            _originalVariant = variant;

            //Make sure there exists a variant

            bool ignored;
            LayoutSnapshot createdVariant;
            // Runs even when a variant is passed. The created variant is used only when variant is
            // null, and GetNewVariantFileName still allows for a null result.
            new LayoutSnapshotController(_originalLayout).CheckCreateDefaultVariant(out ignored, out createdVariant);

            if (variant == null)
            {
                _originalVariant = createdVariant;
            }
        }

        #endregion

        #region GetNewLayout

        public Layout GetNewLayout()
        {
            // Cancel, Escape and closing with the window button all fail this check, so each
            // returns the original layout.
            if (DialogResult != DialogResult.OK)
            {
                return _originalLayout;
            }
            else
            {
                return _editingContext.WorkingCopyOfLayout;
            }
        }

        #endregion

        #region GetNewVariantFileName

        public string GetNewVariantFileName()
        {
            // For example, after Cancel with an original variant the result is the Name of its XML
            // file; with no original variant it is null.
            if (DialogResult != DialogResult.OK)
            {
                //We cancelled, return the original

                if (_originalVariant != null)
                {
                    return _originalVariant.VariantXmlFilePath.Name;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                //We OK'd, return the new variant file name
                return _selectController.CurrentVariantFileName;
            }
        }

        #endregion

        #region CleanupTemporaryFiles
        public void CleanupTemporaryFiles()
        {
            _editingContext.Destroy();
        }
        #endregion

        #endregion

        #region Private

        #region FillControlsToItems

        /// <summary>
        /// Lets other classes trigger the protected FillControlsToItem.
        /// </summary>
        internal void DoFillControlsToItem()
        {
            this.FillControlsToItem();
        }

        protected override void FillControlsToItem()
        {
            // Both the OK click and DoFillControlsToItem end here, so the automatic snapshot is
            // taken or refreshed before the form closes.
            _selectController.CheckDoTakeOrRefreshAutomaticSnapshot();
        }

        #endregion

        #region Form Events

        private void DesignerMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is set first, so IsClosingNow already returns true while the controllers
            // handle their closing notices.
            _isClosing = true;

            _selectController.NotifyClosing();
            _previewController.NotifyClosing();
            _editorController.NotifyClosing(DialogResult == DialogResult.OK);

            _wheelSupport.Close();
        }

        #endregion

        #region button Events

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.FillControlsToItem();
        }

        #endregion

        #region formBottomPanel1_MouseClick
        private void formBottomPanel1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a Ctrl+left-click hands the working copy's base folder path to the shell.
            if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Control)
            {
                Process.Start(_editingContext.WorkingCopyOfLayout.BaseFolderPath.FullName);
            }
        }
        #endregion

        private void buttonDeleteLayout_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private bool IsClosingNow()
        {
            return _isClosing;
        }

        #endregion
    }
}
