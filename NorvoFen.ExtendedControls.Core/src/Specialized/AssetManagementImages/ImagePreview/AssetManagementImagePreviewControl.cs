/*
 * Shows one image, scaled down to fit and centered at the top, with an optional bold name and a
 * grayed block of file details below it. Initialize takes an ImagePreviewInformation, disposes any
 * earlier images, loads the file into _originalImage and derives _sizedImage from it.
 * checkSizeImage rebuilds the sized copy when the control size changes, and OnPaint draws only
 * that copy. The details text is built once per Initialize and cached. When the
 * traceImage.FolderPath app setting is non-empty, loaded SVG files are also written out as PNG
 * files.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList;
using NorvoFen.ExtendedControls.Core.Specialized.TextTabs;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

using ZetaLongPaths;

using NorvoFen.BaseImaging;
using EltaTor.Tools.Imaging;
using EltaTor.Logging;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImagePreview
{

   public class AssetManagementImagePreviewControl : Control
   {

      // ----- ----- Static Fields ----- -----

      private static string traceImageFolderPath
      {
         get
         {
            // This is read from the app settings on each access and is null when the key is
            // absent.
            return ConfigurationManager.AppSettings["traceImage.FolderPath"];
         }
      }

      private static bool wantTraceImage
      {
         get
         {
            return (!string.IsNullOrEmpty(traceImageFolderPath));
         }
      }



      // ----- ----- Fields ----- -----

      private ImagePreviewInformation _information;
      /// <summary>
      /// The full-resolution image loaded from disk. This control owns it and disposes it on
      /// re-initialize and in Dispose.
      /// </summary>
      private Image _originalImage;
      /// <summary>
      /// The image that is actually painted. It is either a scaled result or a Clone of the
      /// original, so it is a separate object that is disposed on its own.
      /// </summary>
      private Image _sizedImage;
      /// <summary>
      /// The control size at which _sizedImage was last built. Initialize resets it to Size.Empty.
      /// </summary>
      private Size _lastWindowSize;
      /// <summary>
      /// The details text, built on the first paint that needs it and cleared by Initialize.
      /// </summary>
      private string _cachedDetails;

      /// <summary>
      /// The vertical gap in pixels between the image and the name. It is used both when reserving
      /// space and when painting, so the two agree.
      /// </summary>
      private const int ImgDistance = 7;



      // ----- ----- Öffentliche Methoden ----- -----

      public void Initialize(ImagePreviewInformation information)
      {
         this._information = information;
         // Clearing the cache and the remembered size makes the new image start from scratch.
         this._cachedDetails = null;
         this._lastWindowSize = Size.Empty;

         // Null information or an empty path clears both images and repaints, leaving only the
         // background.
         if (string.IsNullOrEmpty(this._information?.ImageFilePath))
         {
            this.disposeOriginalImage();
            this.disposeSizedImage();
            this.Refresh();
            return;
         }
         this.disposeOriginalImage();
         this.disposeSizedImage();
         // A path to a missing file leaves both images null, and OnPaint then draws neither the
         // name nor the details, because all drawing depends on _sizedImage.
         if (!string.IsNullOrEmpty(this._information.ImageFilePath) && ZlpIOHelper.FileExists(this._information.ImageFilePath) == true)
         {
            this.disposeOriginalImage();

            ZlpFileInfo ifi = new ZlpFileInfo(this._information.ImageFilePath);
            this._originalImage = new ZetaImagingLoaderSaver().LoadImage(ifi, information.UseColorManagement, null);

            // Tracing applies only to SVG sources. The PNG goes into the trace folder, which
            // CheckCreate is applied to first, and is named after the source plus
            // ".colormgmt=True.png" or ".colormgmt=False.png".
            if (wantTraceImage && SvgHelper.IsSvgImage(ifi))
            {
               LogCentral.Current.Info(string.Format("Habe SVG-Bild geladen von '{0}'.", ifi));
               ZlpDirectoryInfo di = new ZlpDirectoryInfo(traceImageFolderPath).CheckCreate();
               ZlpFileInfo fi = di.CombineFile(ifi.Name + string.Format(".colormgmt={0}.png", information.UseColorManagement));
               LogCentral.Current.Info(string.Format("Schreibe Trace-PNG-Bild des SVG-Bildes nach '{0}'.", fi));
               new ZetaImagingLoaderSaver().SaveImage(fi, this._originalImage);
            }

            // Sizing here gives the first paint an image without waiting for a resize.
            this.checkSizeImage();
         }
         this.Refresh();
      }



      // ----- ----- Event-Handler ----- -----

      protected override void OnCreateControl()
      {
         base.OnCreateControl();
         this.TabStop = false;
      }

      protected override void OnSizeChanged(EventArgs e)
      {
         base.OnSizeChanged(e);

         // The size check runs before the repaint that the ResizeRedraw style triggers.
         this.checkSizeImage();
      }

      private void checkSizeImage()
      {
         if (_originalImage != null)
         {
            Size imgNewWinSize = this.Size;
            // The sized image is rebuilt only when the size changed or no sized image exists.
            // Initialize disposes _sizedImage, so a new image is sized even when the control size
            // is unchanged.
            if (this._lastWindowSize != imgNewWinSize || this._sizedImage == null)
            {
               this._lastWindowSize = imgNewWinSize;

               Size imgOriginalSize = this._originalImage.Size;
               Size imgTargetSize = this.ClientRectangle.Pad(this.Padding).Size;
               // Only the name's height is reserved. For a name 16 pixels high, 7 + 16 = 23 pixels
               // come off the target height, and the details text gets whatever is left below.
               imgTargetSize.Height -= this.getTotalNameHeight();

               // Images are only reduced, never enlarged. A 1000x500 image in a 400x350 area is
               // scaled proportionally, while a 200x100 image is cloned at its original size.
               if (imgOriginalSize.Width > imgTargetSize.Width || imgOriginalSize.Height > imgTargetSize.Height)
               {
                  this.disposeSizedImage();
                  this._sizedImage = new ZetaImagingScaler().ReduceSizeProportionally(this._originalImage, imgTargetSize.Width, imgTargetSize.Height, ZetaImagingFuncUsageInformation.Default, this._information.UseColorManagement);
               }
               else
               {
                  this.disposeSizedImage();
                  this._sizedImage = (Image)this._originalImage.Clone();
               }
            }
         }
      }



      // ----- ----- Constructor ----- -----

      public AssetManagementImagePreviewControl()
      {
         // Custom paint styles are set only outside the designer.
         if (!DesignModeHelper.IsDesignMode)
         {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
         }

         if (!DesignModeHelper.IsDesignMode)
         {
            this.BackColor = myColor;
         }
      }



      // ----- ----- Statische Felder ----- -----

      private static Color myColor
      {
         get
         {
            return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
         }
      }

      // ----- ----- Overriden Methods and Properties ----- -----

      public override Color BackColor
      {
         get
         {
            return myColor;
         }
         // The assigned value is ignored, and the base always receives the skin color, so the
         // getter and base stay in step.
         set
         {
            base.BackColor = myColor;
         }
      }

      /// <summary>
      /// The field is cleared before disposing, so it never points to a disposed image and a second
      /// call does nothing.
      /// </summary>
      private void disposeOriginalImage()
      {
         if (this._originalImage != null)
         {
            Image image = this._originalImage;
            this._originalImage = null;
            image.Dispose();
         }
      }

      private void disposeSizedImage()
      {
         if (this._sizedImage != null)
         {
            Image image = this._sizedImage;
            this._sizedImage = null;
            image.Dispose();
         }
      }

      protected override void Dispose(bool disposing)
      {
         // Both images are released whatever the value of disposing.
         base.Dispose(disposing);

         this.disposeOriginalImage();
         this.disposeSizedImage();
      }

      protected override void OnPaintBackground(PaintEventArgs e)
      {
         using (var sb = new SolidBrush(BackColor))
         {
            e.Graphics.FillRectangle(sb, e.ClipRectangle);
         }
      }

      /// <summary>
      /// Returns 0 when there is no name. Otherwise it returns the bold dialog font's text height
      /// plus ImgDistance, which is the same amount OnPaint uses to place the name.
      /// </summary>
      private int getTotalNameHeight()
      {
         if (string.IsNullOrEmpty(this._information?.Name))
            return 0;

         Size nameSize = TextRenderer.MeasureText(this._information.Name, ProducerSkinManager.Instance.Common.DialogNormalControlBoldFont);
         
         return ImgDistance + nameSize.Height;
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);

         e.Graphics.Clear(this.BackColor);

         if (this._sizedImage != null)
         {
            Size imgSize = this._sizedImage.Size;

            Rectangle targetRect = this.ClientRectangle.Pad(this.Padding);
            // The image is top-aligned and centered horizontally. With a target width of 280 and
            // an image width of 200, it starts 40 pixels in from the target's left edge.
            Rectangle r = new Rectangle(targetRect.Left + (targetRect.Width - imgSize.Width) / 2, targetRect.Top, imgSize.Width, imgSize.Height);
            e.Graphics.DrawImage(this._sizedImage, r, new Rectangle(Point.Empty, imgSize), GraphicsUnit.Pixel);

            // The text area starts ImgDistance below the image and runs down to the client bottom
            // minus the bottom padding.
            r.Y += imgSize.Height + ImgDistance;
            r.Height = this.ClientRectangle.Height - r.Y - this.Padding.Bottom;

            if (string.IsNullOrEmpty(this._information.Name) == false)
            {
               Size nameSize = TextRenderer.MeasureText(this._information.Name, ProducerSkinManager.Instance.Common.DialogNormalControlBoldFont);
               // The name is drawn on a single line with an end ellipsis. The area then moves down
               // by the name height plus 5 pixels for the details.
               TextRenderer.DrawText(e.Graphics, this._information.Name, ProducerSkinManager.Instance.Common.DialogNormalControlBoldFont, r, ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor, TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding);
               r.Y += nameSize.Height + 5;
               r.Height -= nameSize.Height + 5;
            }
            if (this._information.ShowDetails == true)
            {
               string details = this.collectIonformation();
               // Details wrap at word boundaries and are cut with an ellipsis when the remaining
               // height runs out.
               TextRenderer.DrawText(e.Graphics, details, ProducerSkinManager.Instance.Common.DialogNormalControlFont, r, ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.GrayedTextColor, TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding);
            }
         }
      }

      private string collectIonformation()
      {
         // The text is built once and reused on every later paint until Initialize clears it.
         if (string.IsNullOrEmpty(this._cachedDetails))
         {
            // A sized image exists only after a successful load, so the path here is non-empty and
            // an object is returned. It holds only Type if the file has since disappeared.
            ImageFileInformation ii = ImageFileInformationHelper.GetInformation(this._information.ImageFilePath);

            System.Collections.Generic.List<string> infoLines = new System.Collections.Generic.List<string>();
            infoLines.Add(ii.Type);
            // Empty entries are skipped so no blank lines appear, for example "PNG", "1920x1080",
            // then the size and date.
            if (string.IsNullOrEmpty(ii.Dimensions) == false) infoLines.Add(ii.Dimensions);
            if (string.IsNullOrEmpty(ii.Size) == false) infoLines.Add(ii.Size);
            if (string.IsNullOrEmpty(ii.Date) == false) infoLines.Add(ii.Date);

            this._cachedDetails = string.Join(Environment.NewLine, infoLines);
         }

         return this._cachedDetails;
      }

   }

}
