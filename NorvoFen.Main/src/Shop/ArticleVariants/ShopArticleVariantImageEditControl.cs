/*
 * Shows and edits the image assigned to a shop article variant model. Initialize stores the model,
 * and FillItemToControls or a resize of the picture box looks up the model's ImageOid in the
 * project's asset manager. It then builds three bitmaps sized to the box: normal, hover and drag.
 * Mouse and drag events only swap which of these bitmaps is shown. The popup menu actions (import,
 * edit, show in image management, clear) and file drops change ImageOid directly on the model and
 * re-render, so Initialize must run before the menu is used.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars;

using ImageUtility = NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage.ImageDrawer;
using TextDrawerBase = NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage.CenteredTextOnImageDrawer;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.Main;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.ImagesListViewingForShop;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

namespace NorvoFen.Main.Shop.ArticleVariants
{
  public class ShopArticleVariantImageEditControl : DevExpressXtraUserControlBase
  {
    #region Constructor

    /// <summary>
    /// At runtime Normal size mode draws the pre-sized bitmaps at the top-left without scaling, and
    /// AllowDrop enables the drag events below; in design mode the designer defaults stay.
    /// </summary>
    public ShopArticleVariantImageEditControl()
    {
      InitializeComponent();

      if (!DesignModeHelper.IsDesignMode)
      {
        pictureBox.SizeMode = PictureBoxSizeMode.Normal;
        pictureBox.AllowDrop = true;
      }
    }

    /// <summary>
    /// Only stores the reference and draws nothing; the preview appears on FillItemToControls or
    /// the next size change.
    /// </summary>
    public void Initialize(ShopArticleVariantModel model)
    {
      _model = model;
    }

    #endregion

    public bool CanStore
    {
      get { return true; }
    }

    #region Method: notifyNeedUpdateUI

    /// <summary>
    /// Both the base notification and an immediate PerformUpdateUI run, so the host refreshes right
    /// after the picture changes.
    /// </summary>
    private void notifyNeedUpdateUI()
    {
      base.NotifyNeedUpdateUI();
      base.PerformUpdateUI(null);
    }

    #endregion

    #region Inherited and Overriden Methods

    public override void FillItemToControls()
    {
      base.FillItemToControls();

      updateImagePreview();
    }

    /// <summary>
    /// Menu handlers and drops already write ImageOid into the model, so nothing image-related is
    /// copied back here before validation.
    /// </summary>
    public override void FillControlsToItem()
    {
      base.FillControlsToItem();

      ValidateItem();
    }

    public override void ValidateItem()
    {
      base.ValidateItem();
    }

    #endregion

    #region Events

    #region Sonstige Events

    /// <summary>
    /// Returns silently while no model is set; an ImageOid that matches no asset gives a null image
    /// and so the placeholder.
    /// </summary>
    private void updateImagePreview()
    {
      if (_model == null)
        return;

      WebImageAsset logoAsset = MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(_model.ImageOid);

      doUpdateImagePreview(logoAsset?.GetImage(ImageFileVersion1.Preview));
    }

    /// <summary>
    /// Each call replaces all three bitmaps, disposing the previous ones first because this control
    /// owns them; the box size is clamped by normalizeSize before any drawing.
    /// </summary>
    private void doUpdateImagePreview(Image image)
    {
      // ReSharper disable ConvertIfStatementToConditionalTernaryExpression

      Size size = normalizeSize(pictureBox.Size);

      bool withColorProfile = MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile;

      _normalImage.SafeDispose();
      // With no image, the placeholder text is drawn into an area 8 pixels smaller in each
      // direction and then bordered to the full size; a 474x453 box gives a 466x445 text area.
      _normalImage = image == null
                       ? ImageUtility.AddBorderWithExactImageDimensions(TextDrawerBase.DrawCenteredText("Kein Bild", 
                                                                                                      ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor, 
                                                                                                      ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.TextEditBackgroundColor,
                                                                                                      normalizeSize(new Size(size.Width - 8,size.Height - 8)), null), 
                                                                                                      size,
                                                                                                      withColorProfile)
                       : ImageUtility.AddBorderWithExactImageDimensions(image,
                                                                        size,
                                                                        withColorProfile);

      _dragImage.SafeDispose();
      // When an image exists, the drag bitmap is built the same way as the normal one, so hovering
      // a drop over an existing image looks unchanged; only the placeholder differs in colours and
      // text.
      _dragImage = image == null
                      ? ImageUtility.AddBorderWithExactImageDimensions(TextDrawerBase.DrawCenteredText("Bild hier ablegen", 
                                                                                                       ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.LinkColor, 
                                                                                                       ProducerSkinManager.Instance.CurrentSkin.AssetManagementImagesAppearanceInfos.MassiveSelectionRectangleBackgroundColor,
                                                                                                       normalizeSize(new Size(size.Width - 8,size.Height - 8)), null), 
                                                                                                       size,
                                                                                                       withColorProfile)
                      : ImageUtility.AddBorderWithExactImageDimensions(image,
                                                                       size,
                                                                       withColorProfile);
      // ReSharper restore ConvertIfStatementToConditionalTernaryExpression

      _hoverImage.SafeDispose();
      // The hover bitmap is derived from the freshly built normal bitmap, so it must come after
      // it, with the ClickToChange text laid over it.
      _hoverImage = Project.Configuration.LogoCanvasImageDrawingController.DrawLogoImageHover(_normalImage,
                                                                                              _normalImage.Size,
                                                                                              // ReSharper disable once LocalizableElement
                                                                                              Resources.ClickToChange,
                                                                                              0);

      pictureBox.Image = _normalImage;

      notifyNeedUpdateUI();
    }

    /// <summary>
    /// Clamps each dimension to 1..1000 so bitmaps are never zero-sized or huge; 0x1200 becomes
    /// 1x1000.
    /// </summary>
    private static Size normalizeSize(Size size)
    {
      int width = Math.Min(1000, Math.Max(1, size.Width));
      int height = Math.Min(1000, Math.Max(1, size.Height));

      return new Size(width, height);
    }

    private void pictureBox1_MouseEnter(object sender, EventArgs e)
    {
      pictureBox.Image = _hoverImage;
    }

    private void pictureBox1_MouseLeave(object sender, EventArgs e)
    {
      pictureBox.Image = _normalImage;
    }

    /// <summary>
    /// Imports into the asset category looked up by the name "Shop-Varianten"; a null or empty
    /// result leaves the model unchanged.
    /// </summary>
    private void buttonImportImage_ItemClick(object sender, ItemClickEventArgs e)
    {
      var asset = AssetManagementImagesUIHelper.QuickImportImageNew(true, MainHost.Instance.Project.AssetManager.GetAssetCategoryByName("Shop-Varianten", true));
      assignAsset(asset);
    }

    /// <summary>
    /// Only a real, non-empty asset replaces ImageOid, with its object ID string built by
    /// WebHelper; otherwise the current image is kept.
    /// </summary>
    private void assignAsset(WebImageAsset asset)
    {
      if (asset != null && !asset.IsNullOrEmpty())
      {
        _model.ImageOid = WebHelper.BuildObjectIDString(asset);
        updateImagePreview();
      }
    }

    #endregion

    #region Probieren Menu

    /// <summary>
    /// Any click on the picture opens the menu at the cursor; BeforePopup first decides which items
    /// show.
    /// </summary>
    private void pictureBox1_Click(object sender, EventArgs e)
    {
      imagePopupMenu.ShowPopup(Control.MousePosition);
    }

    /// <summary>
    /// Opens image management with the current asset preselected; nothing is read back afterwards
    /// and the preview is not rebuilt.
    /// </summary>
    private void buttonImageManagement_ItemClick(object sender, ItemClickEventArgs e)
    {
      using (var form = new AssetManagementImagesForm())
      {
        string imageOid = _model.ImageOid;
        var selectedAsset = MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(imageOid);
        form.SelectedAsset = selectedAsset;

        form.ShowDialog(this);
      }
    }

    /// <summary>
    /// The preview is rebuilt only when EditImage reports true.
    /// </summary>
    private void buttonEditImage_ItemClick(object sender, ItemClickEventArgs e)
    {
      string imageOid = _model.ImageOid;
      var asset = MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(imageOid);
      if (AssetManagementImagesUIEditingController.EditImage(asset, null))
      {
        updateImagePreview();
      }
    }

    /// <summary>
    /// Clearing ImageOid makes the next render show the "Kein Bild" placeholder.
    /// </summary>
    private void buttonNoImage_ItemClick(object sender, ItemClickEventArgs e)
    {
      _model.ImageOid = null;
      updateImagePreview();
    }

    /// <summary>
    /// With no ImageOid, only the import item remains visible; edit, clear and show-in-management
    /// need an assigned image.
    /// </summary>
    private void imagePopupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
    {
      bool visible = !string.IsNullOrEmpty(_model.ImageOid);
      buttonNoImage.SetVisible(visible);
      buttonEditImage.SetVisible(visible);
      buttonImageManagement.SetVisible(visible);
    }

    #endregion

    #region Overrides: OnPaint

    /// <summary>
    /// In design mode only, a dashed outline is drawn just inside the padding, inset by one pixel.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      if (DesignModeHelper.IsDesignMode)
      {
        using (var hatchBrush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
        using (var pen = new Pen(hatchBrush))
        {
          Rectangle rectangle = new Rectangle(ClientRectangle.Left + Padding.Left, ClientRectangle.Top + Padding.Top, ClientRectangle.Width - Padding.Horizontal, ClientRectangle.Height - Padding.Vertical);
          rectangle.Inflate(-1, -1);
          e.Graphics.DrawRectangle(pen, rectangle);
        }
      }
    }

    #endregion

    #region Events - Drag & Drop

    /// <summary>
    /// Only the first dropped file is imported and any others are ignored; handleEndDragOver runs
    /// even when no file arrives, so the drag bitmap never stays shown.
    /// </summary>
    private void pictureBox_DragDrop(object sender, DragEventArgs e)
    {
      string[] files = ImageDragDropHelper.GetFiles(e);
      if (files != null)
      {
        string[] imageFileNames = files;
        string imageFileName = imageFileNames.FirstOrDefault();
        if (imageFileName != null)
        {
          var firstAsset = AssetManagementImagesUIHelper.QuickImportImageNew(new ZetaLongPaths.ZlpFileInfo(imageFileName), null);
          assignAsset(firstAsset);
        }
      }

      handleEndDragOver();
    }

    /// <summary>
    /// An invalid payload gets DragDropEffects.None, which prevents the drop; a valid one swaps in
    /// the drag bitmap.
    /// </summary>
    private void pictureBox_DragEnter(object sender, DragEventArgs e)
    {
      if (ImageDragDropHelper.IsValidForDrop(e))
      {
        _dragInside = true;
        pictureBox.Image = _dragImage;
        Invalidate();
        e.Effect = DragDropEffects.Copy;
      }
      else
      {
        e.Effect = DragDropEffects.None;
      }
    }

    private void pictureBox_DragLeave(object sender, EventArgs e)
    {
      handleEndDragOver();
    }

    /// <summary>
    /// Repaints only if a drag had actually been inside, avoiding needless invalidation, and
    /// restores the normal picture, which DragEnter replaced with the drop image.
    /// </summary>
    private void handleEndDragOver()
    {
      bool invalidate = _dragInside;
      _dragInside = false;

      if (invalidate)
        Invalidate();

      pictureBox.Image = _normalImage;
    }

    /// <summary>
    /// Validity is rechecked on every move so Effect stays correct, and the control is invalidated
    /// each time while the payload is valid.
    /// </summary>
    private void pictureBox_DragOver(object sender, DragEventArgs e)
    {
      if (ImageDragDropHelper.IsValidForDrop(e))
      {
        _dragInside = true;
        Invalidate();
        e.Effect = DragDropEffects.Copy;
      }
      else
      {
        e.Effect = DragDropEffects.None;
      }
    }

    #endregion

    /// <summary>
    /// Re-renders so the bitmaps always match the box size, because Normal size mode does not scale
    /// them.
    /// </summary>
    private void pictureBox_SizeChanged(object sender, EventArgs e)
    {
      updateImagePreview();
    }

    #endregion

    #region Private

    #region Properties

    /// <summary>
    /// Null until Initialize; the menu handlers dereference it without checks.
    /// </summary>
    private ShopArticleVariantModel _model;

    /// <summary>
    /// Owned bitmaps, disposed on each re-render and in Dispose.
    /// </summary>
    private Image _normalImage;
    private Image _hoverImage;
    private Image _dragImage;

    /// <summary>
    /// Set while a valid drag is over the box, so ending a drag repaints only if one was actually
    /// inside.
    /// </summary>
    private bool _dragInside;

    #endregion

    #endregion

    #region Designer

    private MyPictureBox pictureBox;
    private MyPopupMenu imagePopupMenu;
    private BarButtonItem buttonEditImage;
    private BarButtonItem buttonImportImage;
    private BarButtonItem buttonImageManagement;
    private MyBarManager barManager;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem buttonNoImage;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Along with the designer components, the three owned bitmaps are released.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      if (disposing)
      {
        _normalImage.SafeDispose();
        _hoverImage.SafeDispose();
        _dragImage.SafeDispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the docked picture box and popup menu and wires all event handlers; the true argument
    /// to LinkPersistInfo begins a new group in the menu.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      pictureBox = new MyPictureBox();
      imagePopupMenu = new MyPopupMenu(components);
      buttonEditImage = new BarButtonItem();
      buttonImportImage = new BarButtonItem();
      buttonNoImage = new BarButtonItem();
      buttonImageManagement = new BarButtonItem();
      barManager = new MyBarManager(components);
      barDockControlTop = new BarDockControl();
      barDockControlBottom = new BarDockControl();
      barDockControlLeft = new BarDockControl();
      barDockControlRight = new BarDockControl();
      ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
      ((System.ComponentModel.ISupportInitialize)imagePopupMenu).BeginInit();
      ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
      SuspendLayout();
      // 
      // pictureBox
      // 
      pictureBox.Cursor = Cursors.Hand;
      pictureBox.Dock = DockStyle.Fill;
      pictureBox.Location = new Point(0, 0);
      pictureBox.Name = "pictureBox";
      pictureBox.Size = new Size(474, 453);
      pictureBox.TabIndex = 63;
      pictureBox.TabStop = false;
      pictureBox.SizeChanged += pictureBox_SizeChanged;
      pictureBox.Click += pictureBox1_Click;
      pictureBox.DragDrop += pictureBox_DragDrop;
      pictureBox.DragEnter += pictureBox_DragEnter;
      pictureBox.DragOver += pictureBox_DragOver;
      pictureBox.DragLeave += pictureBox_DragLeave;
      pictureBox.MouseEnter += pictureBox1_MouseEnter;
      pictureBox.MouseLeave += pictureBox1_MouseLeave;
      // 
      // imagePopupMenu
      // 
      imagePopupMenu.LinksPersistInfo.AddRange(new[]
      {
        new LinkPersistInfo(buttonEditImage),
        new LinkPersistInfo(buttonImportImage, true),
        new LinkPersistInfo(buttonNoImage),
        new LinkPersistInfo(buttonImageManagement, true)
      });
      imagePopupMenu.Manager = barManager;
      imagePopupMenu.Name = "imagePopupMenu";
      imagePopupMenu.BeforePopup += imagePopupMenu_BeforePopup;
      // 
      // buttonEditImage
      // 
      buttonEditImage.Caption = "Bearbeiten";
      buttonEditImage.Id = 7;
      buttonEditImage.Name = "buttonEditImage";
      buttonEditImage.ItemClick += buttonEditImage_ItemClick;
      // 
      // buttonImportImage
      // 
      buttonImportImage.Caption = "Bild auswählen";
      buttonImportImage.Id = 5;
      buttonImportImage.Name = "buttonImportImage";
      buttonImportImage.ItemClick += buttonImportImage_ItemClick;
      // 
      // buttonNoImage
      // 
      buttonNoImage.Caption = "Kein Bild";
      buttonNoImage.Id = 9;
      buttonNoImage.Name = "buttonNoImage";
      buttonNoImage.ItemClick += buttonNoImage_ItemClick;
      // 
      // buttonImageManagement
      // 
      buttonImageManagement.Caption = "In Bilderverwaltung anzeigen";
      buttonImageManagement.Id = 8;
      buttonImageManagement.Name = "buttonImageManagement";
      buttonImageManagement.ItemClick += buttonImageManagement_ItemClick;
      // 
      // barManager
      // 
      barManager.DockControls.Add(barDockControlTop);
      barManager.DockControls.Add(barDockControlBottom);
      barManager.DockControls.Add(barDockControlLeft);
      barManager.DockControls.Add(barDockControlRight);
      barManager.Form = this;
      barManager.Items.AddRange(new BarItem[]
      {
        buttonImportImage,
        buttonEditImage,
        buttonImageManagement,
        buttonNoImage
      });
      barManager.MaxItemId = 10;
      // 
      // barDockControlTop
      // 
      barDockControlTop.CausesValidation = false;
      barDockControlTop.Dock = DockStyle.Top;
      barDockControlTop.Location = new Point(0, 0);
      barDockControlTop.Manager = barManager;
      barDockControlTop.Size = new Size(474, 0);
      // 
      // barDockControlBottom
      // 
      barDockControlBottom.CausesValidation = false;
      barDockControlBottom.Dock = DockStyle.Bottom;
      barDockControlBottom.Location = new Point(0, 453);
      barDockControlBottom.Manager = barManager;
      barDockControlBottom.Size = new Size(474, 0);
      // 
      // barDockControlLeft
      // 
      barDockControlLeft.CausesValidation = false;
      barDockControlLeft.Dock = DockStyle.Left;
      barDockControlLeft.Location = new Point(0, 0);
      barDockControlLeft.Manager = barManager;
      barDockControlLeft.Size = new Size(0, 453);
      // 
      // barDockControlRight
      // 
      barDockControlRight.CausesValidation = false;
      barDockControlRight.Dock = DockStyle.Right;
      barDockControlRight.Location = new Point(474, 0);
      barDockControlRight.Manager = barManager;
      barDockControlRight.Size = new Size(0, 453);
      // 
      // ShopArticleVariantImageEditControl
      // 
      Appearance.BackColor = Color.FromArgb(250, 250, 250);
      Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
      Appearance.ForeColor = Color.FromArgb(54, 59, 67);
      Appearance.Options.UseBackColor = true;
      Appearance.Options.UseFont = true;
      Appearance.Options.UseForeColor = true;
      AutoScaleMode = AutoScaleMode.None;
      Controls.Add(pictureBox);
      Controls.Add(barDockControlLeft);
      Controls.Add(barDockControlRight);
      Controls.Add(barDockControlBottom);
      Controls.Add(barDockControlTop);
      Name = "ShopArticleVariantImageEditControl";
      Size = new Size(474, 453);
      ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
      ((System.ComponentModel.ISupportInitialize)imagePopupMenu).EndInit();
      ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
