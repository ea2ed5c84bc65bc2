/*
 * Shows image thumbnails in a skinned ImageListView. When the control is created outside design
 * mode it takes its font, thumbnail size, renderer, colours and placeholder images from the
 * current skin. The background is fixed to a stored colour that only SetAlternativeBackColor can
 * change. With WantHoverMenuIcon set, mouse moves repaint the item under the cursor, and a
 * left-button release inside the gear area at an item's top-right corner selects and focuses that
 * item and raises NeedShowHoverMenu with a screen point just below the gear.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using EltaTor.Common;
using EltaTor.Tools.Imaging;

using Manina.Windows.Forms;

using ZetaLongPaths;

using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList
{
   public class AssetManagementImageList : ImageListView
   {

      // ----- ----- Fields ----- -----

      public static readonly Size DefaultThumbnailSize = new Size(200, 150);

      /// <summary>
      /// Read once, when the instance is built, from the skin that is current at that moment; later
      /// skin changes do not update it.
      /// </summary>
      private Color _altBackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;

      // ----- ----- Constructor ----- -----

      public AssetManagementImageList()
      {
         this.ShellIconFallback = false;
      }



      // ----- ----- „Public“-Methoden ----- -----

      public void ApplySysImages()
      {
         // Clone gives the view its own Image object, separate from the one returned by the skin
         // manager's cached lookup.
         this.DefaultImage = (Image)this.getDefaultImage().Clone();
         this.ErrorImage = (Image)this.getErrorImage().Clone();
      }

      private Image getDefaultImage()
      {
         // The key names the cache entry; the lambda renders the skin's default SVG tinted with
         // DefaultImageColor.
         return ProducerSkinManager.Instance.GetCachedSvgImage("ImageList.DefaultImage", () =>
         {
            SvgHelperRenderInformation ri = new SvgHelperRenderInformation()
            {
               Colorize = ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo.DefaultImageColor
            };
            return SvgHelper.RenderSvgToImage(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.ImageListResourcesHolder.DefaultSvgImage, ri);
         });
      }

      private Image getErrorImage()
      {
         // The same scheme as the default image, but with its own key, the error SVG and
         // ErrorImageColor.
         return ProducerSkinManager.Instance.GetCachedSvgImage("ImageList.ErrorImage", () =>
         {
            SvgHelperRenderInformation ri = new SvgHelperRenderInformation()
            {
               Colorize = ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo.ErrorImageColor
            };

            return SvgHelper.RenderSvgToImage(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.ImageListResourcesHolder.ErrorSvgImage, ri);
         });
      }

      protected override Padding DefaultMargin
      {
         get
         {
            return new Padding(0, 0, 0, 0);
         }
      }

      /// <summary>
      /// Goes through EnsureRenderer, so ShowDescription can be set even before OnCreateControl has
      /// installed a renderer.
      /// </summary>
      public void Initialize(bool showDescription)
      {
         this.EnsureRenderer().ShowDescription = showDescription;
      }

      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public Size? InnerPadding { get; set; }

      [DefaultValue(false)]
      public bool WantHoverMenuIcon { get; set; }


      // ----- ----- Event Publishers ----- -----

      public event EventHandler<NeedShowHoverMenuEventArgs> NeedShowHoverMenu;

      /// <summary>
      /// Returns the installed MyThumbnailsRenderer, or creates one and installs it; GetRenderer
      /// also returns null when some other renderer type is installed, and that renderer is then
      /// replaced.
      /// </summary>
      public MyThumbnailsRenderer EnsureRenderer()
      {
         var renderer = this.GetRenderer();
         if (renderer == null)
         {
            renderer = new MyThumbnailsRenderer(true, true);
            this.SetRenderer(renderer);
         }
         return renderer;
      }

      public MyThumbnailsRenderer GetRenderer()
      {
         // Reads the base class's private field "mRenderer" by reflection; the as-cast turns any
         // renderer that is not a MyThumbnailsRenderer into null.
         return ReflectionHelpers.GetField<Manina.Windows.Forms.ImageListView.ImageListViewRenderer>(this, "mRenderer") as MyThumbnailsRenderer;
      }

      protected override void OnCreateControl()
      {
         base.OnCreateControl();

         // In the designer none of the skin values are applied, so the view keeps its base
         // defaults there.
         if (!DesignModeHelper.IsDesignMode)
         {
            this.Font = ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo.CaptionFont;
            
            // Overwrites any ThumbnailSize set before creation with 200 by 150.
            this.ThumbnailSize = DefaultThumbnailSize;
            this.EnsureRenderer();

            // SetColors runs after EnsureRenderer and before the placeholder images are cloned.
            this.SetColors();
            this.ApplySysImages();
         }
      }

      /// <summary>
      /// The only path that changes the background: the colour is stored first, because the
      /// BackColor override reads it back.
      /// </summary>
      public void SetAlternativeBackColor(Color color)
      {
         this._altBackColor = color;
         base.BackColor = color;
      }

      public Color GetAlternativeBackColor()
      {
         return this._altBackColor;
      }

      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public override Color BackColor
      {
         get
         {
            return this._altBackColor;
         }
         set
         {
            // The value passed in is discarded and the stored colour is applied again, so designer
            // or skin assignments to BackColor have no effect.
            base.BackColor = this._altBackColor;
         }
      }

      // ----- ----- Overriden Event-Handler ----- -----

      protected override void OnMouseMove(MouseEventArgs e)
      {
         base.OnMouseMove(e);

         if (this.WantHoverMenuIcon)
         {
            HitInfo info;
            this.HitTest(e.Location, out info);
            if (info.ItemHit)
            {
               int itemIndex = info.ItemIndex;
               Rectangle itemBounds = this.layoutManager.GetItemBounds(itemIndex);
               // Repaints only that item's bounds, on every move over an item and not just on
               // entering it, so the renderer can draw the hover icon.
               this.Invalidate(itemBounds);
            }
         }
      }

      protected override void OnMouseUp(MouseEventArgs e)
      {
         if (this.WantHoverMenuIcon && e.Button == MouseButtons.Left)
         {
            // Nur im Knopf
            HitInfo info;
            this.HitTest(e.Location, out info);
            if (info.ItemHit)
            {
               int itemIndex = info.ItemIndex;
               Rectangle itemBounds = this.layoutManager.GetItemBounds(itemIndex);
               var buttonSize = MyThumbnailsRenderer.GetGearRectSize();
               // The gear sits in the item's top-right corner; for example, item bounds with Right
               // 410 and Top 20 and a 24 by 24 gear give the rectangle (386, 20, 24, 24).
               Rectangle buttonBounds = new Rectangle(itemBounds.Right - buttonSize.Width, itemBounds.Top, buttonSize.Width, buttonSize.Height);


               if (buttonBounds.Contains(e.Location))
               {
                  // The item is selected and focused before the event is raised, so handlers see
                  // it as the current item.
                  this.Items[itemIndex].Selected = true;
                  this.Items[itemIndex].Focused = true;
                  this.IsOnHoverMenu = false;

                  // Anchors the menu at the gear's bottom-left corner and converts that point to
                  // screen coordinates for the event.
                  Point location = new Point(buttonBounds.X, buttonBounds.Y + buttonBounds.Height);
                  this.NeedShowHoverMenu?.Invoke(this, new NeedShowHoverMenuEventArgs(this.PointToScreen(location)));
               }
            }
         }
         // The base handler runs last and in every case, whether or not the gear was hit.
         base.OnMouseUp(e);
      }
   }
}
