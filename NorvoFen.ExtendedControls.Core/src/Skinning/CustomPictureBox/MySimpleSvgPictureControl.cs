/*
 * Renders an SvgImage into a recolored bitmap cache and paints that bitmap on a solid background.
 * Every property setter calls checkRebuildUI, which takes the colors from the current skin for the
 * chosen ColorMode (or keeps the manual ones), renders the SVG to fit DrawImageSize or its own
 * size, resizes the control when AutoSize is on, and repaints at once. The _insideCheckRebuildUI
 * flag makes any nested rebuild return immediately while one is running. Painting clears to
 * ImageBackColor and copies the cached bitmap unscaled to the top-left corner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Utils.Svg;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox {

    public class MySimpleSvgPictureControl: Control {

        private MySimpleSvgPictureColorMode _colorMode = MySimpleSvgPictureColorMode.DialogNormal;
        
        private Image _cache;
        
        private SvgImage _svgImage;
        
        private Color _foreColor;
        
        private Color _backColor;
        
        private Size _imageSize;
        
        private bool _insideCheckRebuildUI;
        
        private bool _autoSize = true;

        private Size _drawImageSize;

        /// <inheritdoc />
        public MySimpleSvgPictureControl() {
            // In the designer the constructor stops here, so no paint styles, skin font or initial
            // cache are set up.
            if ( DesignModeHelper.IsDesignMode )
                return;
            this.DoubleBuffered = true;
            this.SetStyle( ControlStyles.AllPaintingInWmPaint , true );
            this.SetStyle( ControlStyles.ResizeRedraw , true );
            this.SetStyle( ControlStyles.UserPaint , true );
            this.SetStyle( ControlStyles.OptimizedDoubleBuffer , true );
            this.SetStyle( ControlStyles.StandardClick , true );
            this.SetStyle( ControlStyles.StandardDoubleClick , true );
            this.UpdateStyles();

            var skinManager = SkinningConfiguration.ProducerSkinManager.Instance;
            this.Font = skinManager.Common.DialogNormalControlFont;

            this.TabStop = false;
            // The first rebuild sets the skin colors for the default DialogNormal mode; with no
            // SvgImage yet, the cache stays null.
            this.checkRebuildUI();
        }
        
        /// <summary>
        /// Hidden from the designer and pinned to false, so the control is never reached with Tab.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool TabStop {
            get => false;
            set => base.TabStop = false;
        }

        /// <summary>
        /// Defaults to true; toggling it rebuilds, which may resize the control to DrawImageSize.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override bool AutoSize {
            get => this._autoSize;
            set {
                this._autoSize = value;
                this.checkRebuildUI();
            }
        }

        [Editor("DevExpress.Utils.Design.SvgImageEditor, DevExpress.Design.v22.2", typeof(UITypeEditor))]
        public SvgImage SvgImage {
            get => this._svgImage;
            set {
                // Clearing _imageSize makes ImageSize fall back to the new SVG's own dimensions.
                this._svgImage = value;
                this._imageSize = Size.Empty;
                this.checkRebuildUI();
            }
        }

        [DefaultValue(MySimpleSvgPictureColorMode.DialogNormal)]
        public MySimpleSvgPictureColorMode ColorMode {
            get => this._colorMode;
            set {
                // Assigning the current mode skips the rebuild entirely.
                if(this._colorMode == value)
                    return;
                this._colorMode = value;
                this.checkRebuildUI();
            }
        }

        public Color ImageForeColor {
            get => this._foreColor;
            // In every mode except Manual, the rebuild that follows replaces this value with the
            // skin icon color, so a custom color only sticks in Manual mode.
            set {
                if(this._foreColor == value)
                    return;
                this._foreColor = value;
                this.checkRebuildUI();
            }
        }

        public Color ImageBackColor {
            get => this._backColor;
            // Same as ImageForeColor: outside Manual mode the rebuild overwrites this with the
            // skin background for the mode.
            set {
                if(this._backColor == value)
                    return;
                this._backColor = value;
                this.checkRebuildUI();
            }
        }

        public Size ImageSize {
            get {
                if (this._imageSize != Size.Empty)
                    return this._imageSize;
                if (this._svgImage != null)
                    return new Size((int)this._svgImage.Width , (int)this._svgImage.Height);
                return Size.Empty;
            }
        }

        /// <summary>
        /// Size.Empty means the SVG is rendered at its own size; otherwise this is the bounding
        /// size passed to the colorizer and the size AutoSize applies.
        /// </summary>
        public Size DrawImageSize {
            get => this._drawImageSize;
            set {
                this._drawImageSize = value;
                this.checkRebuildUI();
            }
        }

        /// <summary>
        /// Re-reads the skin colors and re-renders, for example after the active skin changed.
        /// </summary>
        public void RefreshAll() => this.checkRebuildUI();

        /// <inheritdoc />
        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
            // Keeps the control at DrawImageSize when AutoSize is on, even if a layout tries to
            // resize it.
            this.checkAdjustSize();
        }

        private void checkRebuildUI() {
            // Nested calls, such as from setters touched during a rebuild, return here instead of
            // rebuilding twice.
            if (this._insideCheckRebuildUI)
                return;
            this._insideCheckRebuildUI = true;
            var mode = this._colorMode;
            switch (mode) {

                case MySimpleSvgPictureColorMode.DialogNormal: {
                    var colors = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;
                    this._foreColor = colors.IconNormalColor;
                    this._backColor = colors.DialogBackgroundColor;
                    // Each skin mode only fills the two colors and then jumps into the Manual case
                    // to render.
                    goto case MySimpleSvgPictureColorMode.Manual;
                }

                case MySimpleSvgPictureColorMode.MainFormLeftSideTab: {
                    var skin = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin;
                    var colors = skin.DialogElementAppearanceInfos;
                    var tabColors = skin.MainFormTabsAppearanceInfos;
                    this._foreColor = colors.IconNormalColor;
                    this._backColor = tabColors.BackgroundColor;
                    goto case MySimpleSvgPictureColorMode.Manual;
                }

                case MySimpleSvgPictureColorMode.DialogFooter: {
                    var colors = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;
                    this._foreColor = colors.IconNormalColor;
                    this._backColor = colors.DialogFooterBackgroundColor;
                    goto case MySimpleSvgPictureColorMode.Manual;
                }

                case MySimpleSvgPictureColorMode.Manual: {
                    var previousCache = this._cache;
                    if (this._svgImage == null) {
                        this._cache = null;
                    }
                    else {
                        // With no DrawImageSize, an SVG of 16.5 x 16.5 renders into a 16 x 16 box.
                        var drawSize = this._drawImageSize == Size.Empty ? new Size((int)this._svgImage.Width , (int)this._svgImage.Height) : this._drawImageSize;
                        // Empty colors fall back to white icon on black background for the
                        // rendered bitmap.
                        var foreColor = this._foreColor.IsEmpty ? Color.White : this._foreColor;
                        var backColor = this._backColor.IsEmpty ? Color.Black : this._backColor;
                        this._cache = ImageColorizingHelper.ColorizeImageBoundingBox(this._svgImage , foreColor , drawSize , backColor);
                    }
                    if (previousCache != null && !ReferenceEquals(previousCache , this._cache))
                        previousCache.Dispose();
                    this.checkAdjustSize();
                    // Refresh repaints synchronously, so the new cache is on screen before the
                    // setter returns.
                    this.Refresh();
                    this._insideCheckRebuildUI = false;
                    return;
                }

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }


        /// <summary>
        /// Resizes to DrawImageSize, not to the cache, and only when both AutoSize is on and
        /// DrawImageSize is set.
        /// </summary>
        private void checkAdjustSize() {
            // automatically adjust size only if AutoSize is set
            if (!this.AutoSize)
                return;
            Size newSize = this.DrawImageSize;
            if (newSize != Size.Empty)
                this.Size = newSize;
        }

        /// <inheritdoc />
        protected override void OnPaintBackground(PaintEventArgs e) {
            base.OnPaintBackground(e);
            // Clearing with ImageBackColor makes the area outside the cached bitmap match the
            // background baked into it.
            e.Graphics.Clear(this.ImageBackColor);
        }

        /// <inheritdoc />
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            e.Graphics.Clear(this.ImageBackColor);
            // The cache is drawn at its pixel size from the origin; any part larger than the
            // control is clipped.
            if (this._cache != null)
                e.Graphics.DrawImageUnscaled(this._cache , 0 , 0 , this._cache.Width , this._cache.Height);
        }
    }
}
