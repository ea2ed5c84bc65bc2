/*
 * Applies one of a fixed list of colour filters by drawing the image through a GDI+ colour matrix
 * into a new 32-bit ARGB bitmap. Apply stores only the filter's internal name, and Replay looks
 * that name up in AllAvailableFilters again. The list's names and matrices therefore decide how
 * stored records replay. The "none" entry has no matrix and yields a 32-bit copy.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.Core.ImageOperations
{
    /// <summary>
    /// Applies a colour filter (grayscale, sepia, ...) to the image.
    /// </summary>
    public sealed class FilterImageOperation : BaseImageOperation
    {
        internal const string Name = "filter";

        public const string EmptyFilterInternalName = "none";

        public FilterImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        internal override string OperationName => Name;

        /// <summary>
        /// GDI+ multiplies the colour as a row vector (R, G, B, A, 1). Each row is one input
        /// channel, each column one output channel, and the fifth row adds a constant where 1 means
        /// full intensity. Grayscale puts the same weights in every column, so R, G and B come out
        /// equal. Warm scales blue by 0.85 and adds 0.08 (about 20 of 255) to red. Cold mirrors
        /// that onto blue and red.
        /// </summary>
        public static FilterInformation[] AllAvailableFilters { get; } =
        {
            new FilterInformation(EmptyFilterInternalName, "Ohne Filter", null),
            new FilterInformation("grayscale", "Schwarz-Weiß", new ColorMatrix(new[]
            {
                new[] { 0.299f, 0.299f, 0.299f, 0f, 0f },
                new[] { 0.587f, 0.587f, 0.587f, 0f, 0f },
                new[] { 0.114f, 0.114f, 0.114f, 0f, 0f },
                new[] { 0f, 0f, 0f, 1f, 0f },
                new[] { 0f, 0f, 0f, 0f, 1f }
            })),
            new FilterInformation("sepia", "Sepia", new ColorMatrix(new[]
            {
                new[] { 0.393f, 0.349f, 0.272f, 0f, 0f },
                new[] { 0.769f, 0.686f, 0.534f, 0f, 0f },
                new[] { 0.189f, 0.168f, 0.131f, 0f, 0f },
                new[] { 0f, 0f, 0f, 1f, 0f },
                new[] { 0f, 0f, 0f, 0f, 1f }
            })),
            new FilterInformation("warm", "Warm", new ColorMatrix(new[]
            {
                new[] { 1f, 0f, 0f, 0f, 0f },
                new[] { 0f, 1f, 0f, 0f, 0f },
                new[] { 0f, 0f, 0.85f, 0f, 0f },
                new[] { 0f, 0f, 0f, 1f, 0f },
                new[] { 0.08f, 0.03f, 0f, 0f, 1f }
            })),
            new FilterInformation("cold", "Kalt", new ColorMatrix(new[]
            {
                new[] { 0.85f, 0f, 0f, 0f, 0f },
                new[] { 0f, 1f, 0f, 0f, 0f },
                new[] { 0f, 0f, 1f, 0f, 0f },
                new[] { 0f, 0f, 0f, 1f, 0f },
                new[] { 0f, 0.03f, 0.08f, 0f, 1f }
            }))
        };

        public static Image ApplyFilter(Image image, ColorMatrix effect, bool useEmbeddedColorManagement)
        {
            // A null matrix skips drawing; the image is only brought to 32-bit ARGB.
            if (effect == null)
                return CoreImageHelper.CloneEnsurePixelFormat(image, PixelFormat.Format32bppArgb);

            var result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            CoreImageHelper.CopyResolution(result, image);

            using (var g = Graphics.FromImage(result))
            using (var attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(effect);
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }

            return result;
        }

        public Image Apply(Image image, FilterInformation filter, ImageOperationApplyStoreBehaviour behaviour, bool useEmbeddedColorManagement)
        {
            // A null filter means the empty filter, so "none" is what gets stored.
            filter = filter ?? findFilter(EmptyFilterInternalName);

            Image result = ApplyFilter(image, filter.Effect, useEmbeddedColorManagement);
            Store(behaviour, ("filter", filter.InternalName));
            return result;
        }

        public static string ReadFilterInternalName(ImageOperationStoreInformation information)
        {
            return information?.GetValue("filter") ?? EmptyFilterInternalName;
        }

        internal override Image Replay(Image image, ImageOperationStoreInformation information, bool useEmbeddedColorManagement)
        {
            // A missing name reads as "none", and an unknown name falls back to the empty filter,
            // so replay then leaves colours unchanged.
            FilterInformation filter = findFilter(ReadFilterInternalName(information)) ?? findFilter(EmptyFilterInternalName);
            return ApplyFilter(image, filter.Effect, useEmbeddedColorManagement);
        }

        private static FilterInformation findFilter(string internalName)
        {
            // Names match exactly and case-sensitively; the first match wins.
            return AllAvailableFilters.FirstOrDefault(f => f.InternalName == internalName);
        }
    }
}
