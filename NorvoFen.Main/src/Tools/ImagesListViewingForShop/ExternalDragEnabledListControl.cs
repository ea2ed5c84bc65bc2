/*
 * Extends the thumbnail list so it accepts image files dragged in from outside and draws a hint
 * when it holds no items. Drag events set _dragInside, which picks the hint's text and colors, and
 * repaint only while the list is empty, since the hint shows only then. The hint is drawn through
 * the renderer's WantDrawBackground event. That handler is attached again after every renderer
 * change, because a new renderer starts without it. Drags that start inside the list are rejected
 * by reading the base control's private selfDragging field.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using Manina.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.ExtendedControls.Core;

namespace NorvoFen.Main.Tools.ImagesListViewingForShop {
#region class ExternalDragEnabledListControl

  public class ExternalDragEnabledListControl : NorvoFen.Main.Tools.ImagesListViewing.ThumbnailImageListControl {

    #region Construction and Destruction

    public ExternalDragEnabledListControl() {
      if ( DesignModeHelper.IsDesignMode )
        return;
      EnsureBackgroundDrawingConnected();
    }

    protected override void OnCreateControl() {
      if ( !DesignModeHelper.IsDesignMode ) {
        // The alternative back color comes from the current skin's text-box background and is set
        // before base creation runs.
        this.SetAlternativeBackColor( ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.TextEditBackgroundColor );
      }
      base.OnCreateControl();
      if ( DesignModeHelper.IsDesignMode ) {
        return;
      }
      this.EnsureBackgroundDrawingConnected();
    }

    #endregion

    #region file dragging

    /// <summary>
    /// Read by reflection, so renaming the base class's private "selfDragging" field would break
    /// this lookup.
    /// </summary>
    private bool selfDragging { get { return ExtendedControls.Core.General.ReflectionHelpers.GetField<bool>( this, "selfDragging" ); } }

    private bool isValidForDrop( DragEventArgs e ) {
      return ImageDragDropHelper.IsValidForDrop( e ) && !this.selfDragging;
    }

    protected override void OnDragEnter( DragEventArgs e ) {
      if ( isValidForDrop( e ) ) {
        this._dragInside = true;
        // The hint changes with _dragInside only when the list is empty, so repainting is skipped
        // when items are shown.
        if ( this.Items.Count <= 0 )
          Invalidate();
        e.Effect = DragDropEffects.Copy;
        base.OnDragEnter( e );
      }
      else
        e.Effect = DragDropEffects.None;
    }

    protected override void OnDragOver( DragEventArgs e ) {
      if ( isValidForDrop( e ) ) {
        this._dragInside = true;
        if ( this.Items.Count <= 0 )
          Invalidate();
        e.Effect = DragDropEffects.Copy;
        base.OnDragOver( e );
      }
      else
        e.Effect = DragDropEffects.None;
    }

    protected override void OnDragLeave( EventArgs e ) {
      base.OnDragLeave( e );
      this.handleEndDragOver();
    }

    /// <summary>
    /// Repaints only when the flag actually goes from true to false and the list is empty. This is
    /// shared by leave, drop and file-drop.
    /// </summary>
    private void handleEndDragOver() {
      var oldDragInside = this._dragInside;
      this._dragInside = false;
      if ( oldDragInside )
        if ( this.Items.Count <= 0 ) Invalidate();
    }

    protected override void OnDragDrop( DragEventArgs e ) {
      base.OnDragDrop( e );
      this.handleEndDragOver();
    }

    protected override void OnDropFiles( DropFileEventArgs e ) {
      base.OnDropFiles( e );
      this.handleEndDragOver();
    }

    #endregion

    #region own drawing

    #region Local state and helper

    private bool _insideDrawBackground;

    private bool _everInitialized;

    private bool _dragInside;

    /// <summary>
    /// The handler is attached only while the renderer has no WantDrawBackground handlers at all,
    /// so repeated calls do not attach it twice.
    /// </summary>
    private void EnsureBackgroundDrawingConnected() {
      var renderer = this.EnsureRenderer();
      if ( renderer.WantDrawBackground == null ) {
        renderer.WantDrawBackground += coreShopArticleImagesListControl_WantDrawBackground;
      }
    }

    public override void DoSetRenderer( NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList.MyDetailsListRenderer renderer ) {
      base.DoSetRenderer( renderer );
      this.EnsureBackgroundDrawingConnected();
    }

    #endregion

    /// <summary>
    /// Branding of ImageListViewer using controllable colors.
    /// </summary>
    private void coreShopArticleImagesListControl_WantDrawBackground( ExtendedControls.Core.Specialized.AssetManagementImages.ImageList.MyDetailsListRenderer.WantDrawBackgroundEventArgs e ) {
      // Setting Cancel to false leaves background drawing to the renderer when items exist, the
      // control is disabled, or a draw is already in progress.
      if ( this.Items.Count > 0 || this._insideDrawBackground || !this.Enabled ) {
        e.Cancel = false;
        return;
      }

      this._insideDrawBackground = true;
      var sp = ProducerSkinManager.Instance;
      var skin = sp.CurrentSkin;

      // While dragging, the icon and text use the selection rectangle border color on the
      // massive-selection background. Otherwise they use cue-text color on the normal control
      // background.
      var dragColor = this._dragInside ? this.Colors.SelectionRectangleBorderColor : skin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.CueTextColor;
      var dragParentColor = this._dragInside ? skin.AssetManagementImagesAppearanceInfos.MassiveSelectionRectangleBackgroundColor : this.Colors.ControlBackColor;

      e.Graphics.Clear( dragParentColor );

      // The German messages mean "drop images here" during a drag and "drag images here"
      // otherwise.
      var message = this._dragInside ? "Bilder hier ablegen" : "Ziehen Sie Bilder hierher";
      var messageSize = ExtendedControls.Core.General.TextMeasurement.TextMeasuringController.MeasureText( new ExtendedControls.Core.General.TextMeasurement.MeasureTextInformation() {
        Text = message,
        Control = this,
        Font = sp.Common.DialogNormalControlBoldFont,
        MaxWidth = e.Bounds.Width,
        MaxHeight = e.Bounds.Height
      } ).Size;
      var paddingHeight = ( int )( messageSize.Height * 0.75 );

      var image = skin.ExternalResources.ImageListViewingResourcesHolder.DropImagesBlackImage;
      // The icon, a gap of 0.75 text height, and the text are centered as one vertical block.
      // Example: bounds height 400, icon 64, text 20, gap 15, so the block is 99 tall, the icon
      // top is 150 and the text top is 229.
      var po = new Point(
        e.Bounds.Left + ( e.Bounds.Width - image.Width ) / 2,
        e.Bounds.Top + ( e.Bounds.Height - ( image.Height + messageSize.Height + paddingHeight ) ) / 2
        );
      e.Graphics.DrawImage(
        image,
        new Rectangle( po, image.Size ),
        0,
        0,
        image.Width,
        image.Height,
        GraphicsUnit.Pixel,
        DevExpress.Utils.Drawing.ImageColorizer.GetColoredAttributes( dragColor ) );

      TextRenderer.DrawText(
        e.Graphics,
        message,
        sp.Common.DialogNormalControlBoldFont,
        new Rectangle( 
          new Point( e.Bounds.Left, po.Y + image.Height + paddingHeight ),
          new Size( e.Bounds.Width, messageSize.Height )
          ),
        dragColor,
        dragParentColor,
        TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter
        );

      // Cancel true tells the renderer the background has been drawn here.
      e.Cancel = true;
      this._insideDrawBackground = false;
    }

    #endregion

    protected override void OnVisibleChanged( EventArgs e ) {
      base.OnVisibleChanged( e );
      // Only the first visibility change forces a repaint, so the empty hint appears once the
      // control first shows.
      if ( !this._everInitialized ) {
        this._everInitialized = true;
        Invalidate();
      }
    }
  }

#endregion

}
