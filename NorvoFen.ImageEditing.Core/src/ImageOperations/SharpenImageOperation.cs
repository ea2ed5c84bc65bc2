/*
 * Sharpens or softens a 32-bit ARGB copy by comparing each colour value with the mean of its 3×3
 * neighbourhood. Reads come from one byte array and writes go to a second, so changed values never
 * feed into neighbouring averages. The result is then copied back into the locked bitmap. Sharpen
 * stores the factor, and Replay reruns the same filter from it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.Core.ImageOperations
{
    /// <summary>
    /// Sharpens the image (factor above 0, in percent) or softens it (factor below 0, in tenths).
    /// </summary>
    public sealed class SharpenImageOperation : BaseImageOperation
    {
        internal const string Name = "sharpen";

        public SharpenImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        internal override string OperationName => Name;

        public Image Sharpen(Image image, int factor, ImageOperationApplyStoreBehaviour behaviour)
        {
            Image result = sharpen(image, factor);
            Store(behaviour, ("factor", factor));
            return result;
        }

        public static int ReadFactor(ImageOperationStoreInformation information)
        {
            return information == null ? 0 : information.GetInt("factor");
        }

        internal override Image Replay(Image image, ImageOperationStoreInformation information, bool useEmbeddedColorManagement)
        {
            return sharpen(image, ReadFactor(information));
        }

        private static Image sharpen(Image image, int factor)
        {
            Bitmap result = (Bitmap)CoreImageHelper.CloneEnsurePixelFormat(image, PixelFormat.Format32bppArgb);
            // Zero returns the copy without locking bits.
            if (factor == 0)
                return result;

            int width = result.Width;
            int height = result.Height;
            var rectangle = new Rectangle(0, 0, width, height);

            BitmapData data = result.LockBits(rectangle, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                int stride = data.Stride;
                // The stride covers a whole row including padding, so the arrays span the full
                // locked buffer and padding goes back unchanged.
                var source = new byte[stride * height];
                Marshal.Copy(data.Scan0, source, 0, source.Length);
                var target = (byte[])source.Clone();

                float sharpenAmount = factor > 0 ? factor / 100f : 0f;
                // Blur strength saturates: -5 gives 0.5, and -10 or below gives 1, which replaces
                // each value with the plain average.
                float blurAmount = factor < 0 ? Math.Min(1f, -factor / 10f) : 0f;

                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        int index = y * stride + x * 4;

                        // Only blue, green and red, the first three bytes in memory, are filtered;
                        // alpha stays as copied.
                        for (int c = 0; c < 3; c++)
                        {
                            float center = source[index + c];
                            float sum = 0f;
                            for (int dy = -1; dy <= 1; dy++)
                            {
                                for (int dx = -1; dx <= 1; dx++)
                                {
                                    // Neighbours off the edge are clamped to the nearest edge
                                    // pixel, so border pixels partly average themselves.
                                    int sx = Math.Min(width - 1, Math.Max(0, x + dx));
                                    int sy = Math.Min(height - 1, Math.Max(0, y + dy));
                                    sum += source[sy * stride + sx * 4 + c];
                                }
                            }

                            float average = sum / 9f;
                            // Factor 50 with center 100 and average 90 gives 100 + 0.5 × 9 × 10 =
                            // 145. Factor -5 with the same numbers gives 100 + 0.5 × (90 − 100) =
                            // 95.
                            float value = factor > 0
                                ? center + sharpenAmount * 9f * (center - average)
                                : center + blurAmount * (average - center);

                            // Each result is rounded and clamped to 0..255 before it becomes a
                            // byte.
                            target[index + c] = (byte)Math.Min(255, Math.Max(0, (int)Math.Round(value)));
                        }
                    }
                }

                Marshal.Copy(target, 0, data.Scan0, target.Length);
            }
            finally
            {
                result.UnlockBits(data);
            }

            return result;
        }
    }
}
