/*
 * Lets the user pick a background image through a compact popup edit box that shows the chosen
 * image's small thumbnail, or a tiled checkerboard when there is none. The embedded content
 * control does the real selection and holds the model; owner, item, value loading and saving, and
 * the modified flag are all passed through to it. EditControlValueChanged is raised when the popup
 * closes or when the Delete button resets the model. The Delete button appears only after
 * SetAllowReset has been called, and DoUpdateUI then shows it only while the model has an image
 * object ID.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.Utils;
using DevExpress.Data;

using ZetaLongPaths;

using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImageSimple;
using NorvoFen.RuntimeGui.MiscControls;

using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;

using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles;
using NorvoFen.BaseImaging;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.CssBackgroundImageSelectSimple
{
    public partial class CssBackgroundImageSelectSimpleUserControl
        : DevExpressXtraUserControlBase
        , ISimpleEditControl
        , IModifyAware
    {
        /// <summary>
        /// Shrinks the control from its designer size of 760 by 411 to the edit box's 97 by 30, so
        /// the popup container, placed below the box at y 40, lies outside the visible area and is
        /// seen only as the box's popup.
        /// </summary>
        public CssBackgroundImageSelectSimpleUserControl()
        {
            InitializeComponent();

            this.imageTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            this.Width = this.imageTextBox.Width;
            this.Height = this.imageTextBox.Height;


            // Outside design mode, the Delete button stays hidden until SetAllowReset, the box is
            // anchored on the right too so it stretches with the control, and the content
            // control's OK and open requests are routed to the box's popup.
            if ( !DesignModeHelper.IsDesignMode )
            {
                // First throws if there is no Delete button; the designer adds one as the first
                // button.
                this.imageTextBox.Properties.Buttons.First( b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete ).Visible = false;

                this.imageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                this.cssBackgroundImageSelectSimpleUserControlContentControl1.EditControlValueChanged += this.simpleColorEditDropDownContentControl1_EditControlValueChanged;

                this.cssBackgroundImageSelectSimpleUserControlContentControl1.OKClicked += ( a, b ) =>
                {
                    this.imageTextBox.ClosePopup();
                };

                this.cssBackgroundImageSelectSimpleUserControlContentControl1.NeedOpenDropDown += ( a, b ) =>
                {
                    this.imageTextBox.ShowPopup();
                };
            }
        }

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        private ISimpleEditControlOwner _owner = null;
        private LayoutConfigurationItem _item = null;

        /// <summary>
        /// Raises the event only when a handler is attached, with fresh empty arguments on each
        /// call.
        /// </summary>
        private void notifyEditControlLiveValueChanged()
        {
            if ( this.EditControlLiveValueChanged == null )
                return;

            this.EditControlLiveValueChanged(this, new EditControlValueChangedEventArgs());
        }

        private void notifyEditControlValueChanged()
        {
            if ( this.EditControlValueChanged == null )
                return;

            this.EditControlValueChanged(this, new EditControlValueChangedEventArgs());
        }

        #region ISimpleEditControl Members

        /// <summary>
        /// The content control gets the same owner, because it does the editing and needs the owner
        /// itself.
        /// </summary>
        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            _owner = owner;

            ((ISimpleEditControl)this.cssBackgroundImageSelectSimpleUserControlContentControl1).SetOwner(owner);
        }

        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
            _item = item;

            ((ISimpleEditControl)this.cssBackgroundImageSelectSimpleUserControlContentControl1).SetItem(item);
        }

        /// <summary>
        /// The cast expects the content control to always send
        /// CssBackgroundImageSelectSimpleEditControlValueChangedEventArgs; any other argument type
        /// throws here. Only major changes redraw the thumbnail, and nothing is raised from here:
        /// the outward value change is reported when the popup closes.
        /// </summary>
        private void simpleColorEditDropDownContentControl1_EditControlValueChanged(object sender, EventArgs e)
        {
            CssBackgroundImageSelectSimpleEditControlValueChangedEventArgs ee = (CssBackgroundImageSelectSimpleEditControlValueChangedEventArgs)e;

            if ( ee.SomethingMajorChanged )
            {
                this.refreshGuiFields();
            }
        }

        #endregion

         /// <summary>
         /// The modified state is kept only in the content control; this control stores no flag of
         /// its own.
         /// </summary>
         bool IModifyAware.IsModified
        {
            get
            {
                return ((IModifyAware)this.cssBackgroundImageSelectSimpleUserControlContentControl1).IsModified;
            }
            set
            {
                ((IModifyAware)this.cssBackgroundImageSelectSimpleUserControlContentControl1).IsModified = value;
            }
        }

        #region ISimpleEditControl Members


        public void Initialize()
        {
        }

        public void GetInformation(StringObjectDictionary values, string fieldName)
        {
            cssBackgroundImageSelectSimpleUserControlContentControl1.GetInformation(values, fieldName);
        }

        public void SetInformation(
            StringObjectDictionary elementValues,
            string name,
            IArticleStyleLike articleStyle,
            bool isNew,
            ISimpleLiveNameValueStorage liveOtherValues,
            Action<CssBackgroundImageSelectSimpleModel> valueChanged
            )
        {
            // Loads the values into the content control first, so that refreshGuiFields reads the
            // newly selected image.
            cssBackgroundImageSelectSimpleUserControlContentControl1.SetInformation(
                elementValues, name, articleStyle, isNew, liveOtherValues,
                true,
                valueChanged
                );
     
            this.refreshGuiFields();
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips the update in design mode, while the application is exiting, or when
            // UuiController filters this update out.
            if (
                DesignModeHelper.IsDesignMode
                ||
                MainHost.Instance.IsExiting
                ||
                !UuiController.ShouldProcess(information)
                )
            {
                return;
            }
           
           base.DoUpdateUI(information);

            // The model is fetched only when reset is allowed; otherwise model is null and
            // model?.ImageObjectID yields null.
            var model = _allowReset ? cssBackgroundImageSelectSimpleUserControlContentControl1.GetModel() : null;

            var currentVisible = this.imageTextBox.Properties.Buttons.First( b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete ).Visible;
            // For example, with reset allowed and ImageObjectID "a1", the result is true. With an
            // empty or null ID, or with reset not allowed, it is false.
            var shouldBeVisibleAndRefresh = _allowReset && !string.IsNullOrEmpty(model?.ImageObjectID);

            // Buttons are changed and the box repainted only when the visibility really differs,
            // which avoids a repaint on every UI pass.
            if ( currentVisible != shouldBeVisibleAndRefresh )
            {

                this.imageTextBox.Properties.BeginUpdate();

                this.imageTextBox.Properties.Buttons.First(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete).Visible = shouldBeVisibleAndRefresh;

                this.imageTextBox.Properties.CancelUpdate();
                this.imageTextBox.Refresh();
            }
        }

        /// <summary>
        /// Owns the thumbnail loaded from disk; it is disposed when a new one replaces it.
        /// </summary>
        private Image _loadedThumbnail = null;

        private void refreshGuiFields()
        {
            
            var image = this.cssBackgroundImageSelectSimpleUserControlContentControl1.SelectedImage;

            // A thumbnail is shown only when an image is selected and its small-version file
            // exists on disk.
            bool imageExist = !image.IsNullOrEmpty() && image.DoesFileExist(ImageFileVersion.Small);

            // The new background is assigned before the old thumbnail is disposed, so the box
            // never paints a disposed image. The checkerboard belongs to the skin and is never
            // disposed here, because only _loadedThumbnail is disposed.
            var previousThumbnail = _loadedThumbnail;
            _loadedThumbnail =
                imageExist ? new ZetaImagingLoaderSaver().LoadImage(new ZlpFileInfo(image.GetFilePath(ImageFileVersion.Small)), image.WebProject.SettingsImages.LoadImagesWithColorProfile, null) : null;

            this.imageTextBox.BackgroundImage = 
                _loadedThumbnail ?? ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LogoImageDrawingResourcesHolder.Checkerboard;

            previousThumbnail?.Dispose();
   

            this.imageTextBox.BackColor = Color.Transparent;

            this.imageTextBox.Text = string.Empty;
            // A real thumbnail is centred, while the checkerboard fallback is tiled to fill the
            // box.
            this.imageTextBox.BackgroundImageLayout = imageExist ? ImageLayout.Center : ImageLayout.Tile;

            PerformUpdateUI(null);
        }

        #endregion

        /// <summary>
        /// Reports a value change on every popup close, whether or not the selection changed.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            this.notifyEditControlValueChanged();
        }

        private bool _allowReset = false;
        private CssBackgroundImageSelectSimpleModel _resetValue = null;
        /// <summary>
        /// _resetValue may be null; it is handed to SetModel unchanged when Delete is pressed.
        /// </summary>
        public void SetAllowReset(CssBackgroundImageSelectSimpleModel resetValue)
        {
            _resetValue = resetValue;
            _allowReset = true;

            this.imageTextBox.Properties.Buttons.First(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete).Visible = true;
        }

        /// <summary>
        /// Only Delete is handled here; the Plus button is the box's action button (index 1) and
        /// opens the popup itself.
        /// </summary>
        private void imageTextBox_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if ( e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete )
            {
                // Order matters: the model is reset first so the redraw and the listeners see the
                // reset value, and the content control is marked modified last.
                cssBackgroundImageSelectSimpleUserControlContentControl1.SetModel(_resetValue);
                this.refreshGuiFields();
                this.notifyEditControlValueChanged();
                ((IModifyAware)this).IsModified = true;
            }
        }
    }
}
