using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.Configuration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendInfos
{
    /// <summary>
    /// A wrapper which contains the widget info of <see cref="BaseWidgetInfo"/>.
    /// <para>
    /// Because the base class <see cref="BaseWidgetInfo"/> only contains optional information for the user to store,
    /// and is not really calculated and important for the process, I have written this wrapper
    /// which will contain these additional information.
    /// </para>
    /// <para>
    /// These are needed to give the new item a new index, the old <see cref="Tag"/>, a new <see cref="State"/>.
    /// The underlying info is also easily accessible.
    /// </para>
    /// </summary>
    [DebuggerDisplay("{DebugInfo}")]
    internal sealed class BackendWidgetInfoWrapper
    {
        /// <summary>
        /// Gets a new zero-based index.
        /// </summary>
        /// <value>The index.</value>
        public int Index { get; set; }

        /// <summary>
        /// Gets the <see cref="BaseWidgetInfo.Tag"/> value from the <see cref="UnderlyingInfo"/>.
        /// <para>
        /// Gets the tag value.
        /// </para>
        /// </summary>
        /// <value>The tag.</value>
        public object Tag { get; set; }

        /// <summary>
        /// Gets the constructed state of visibility of this item.
        /// </summary>
        /// <value>The state.</value>
        public ItemState State { get; set; }

        /// <summary>
        /// Gets the underlying base <see cref="BaseWidgetInfo"/>-structure.
        /// </summary>
        /// <value>The underlying information.</value>
        public BaseWidgetInfo UnderlyingInfo { get; set; }

        private string DebugInfo
        {
            get
            {
                var imageType = this.IsSvgImage() ? "SVG" : "Bitmap";
                string dimensions;
                if (this.IsSvgImage())
                {
                    if (!UnderlyingInfo.SvgImageSize.HasValue)
                    {
                        var svg = (SvgImage) UnderlyingInfo.SvgImage;
                        dimensions = $"{svg.Width}×{svg.Height}";
                    }
                    else
                    {
                        dimensions = $"{UnderlyingInfo.SvgImageSize.Value.Width}×{UnderlyingInfo.SvgImageSize.Value.Height}";
                    }
                }
                else
                {
                    dimensions = $"{UnderlyingInfo.BitmapImage.Width}×{UnderlyingInfo.BitmapImage.Height}";
                }

                return $"{Index}. — {imageType} image, {dimensions} pixels.";
            }
        }
    }

    internal static class BackendWidgetInfoWrapperExtensions
    {
        public static bool WasChanged(this BackendWidgetInfoWrapper before, BackendWidgetInfoWrapper after)
        {
            if (before.IsEmpty() && after.IsEmpty())
            {
                return false;
            }

            if (before.IsEmpty() || after.IsEmpty())
            {
                return true;
            }

            return before.Index != after.Index;
        }

        private static bool IsEmpty(this BackendWidgetInfoWrapper one)
        {
            return one == null;
        }

        public static bool IsSvgImage(this BackendWidgetInfoWrapper one)
        {
            return one?.UnderlyingInfo?.SvgImage != null && one.UnderlyingInfo.SvgImage.Length > 0;
        }

        public static bool IsEqualTo(this BackendWidgetInfoWrapper one, BackendWidgetInfoWrapper two)
        {
            if (IsEmpty(one) && IsEmpty(two))
            {
                return true;
            }

            if (IsEmpty(one) || IsEmpty(two))
            {
                return false;
            }

            return one.Index == two.Index;
        }

        public static System.Drawing.Image GetBitmapImage(this BackendWidgetInfoWrapper wrapper)
        {
            if (wrapper.IsSvgImage())
            {
                throw new Exception("Bitmap-Bild erwartet.");
            }

            return wrapper.UnderlyingInfo?.BitmapImage ??
                   ProducerSkinManager.Instance.CurrentSkin.ExternalResources.WidgetSelectionResourcesHolder.DefaultWidgetImagePlaceholder;
        }
    }
}
