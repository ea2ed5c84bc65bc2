/*
 * Adds a frame to a 32-bit ARGB copy of the image. It paints coloured strips along the edges and,
 * for rounded frames, repaints the result through a rounded-rectangle path so the corners turn
 * transparent. Sizes are percentages of the shorter side, so the frame scales with the image.
 * Combine stores only the frame's internal name, and Replay looks it up again in
 * AllAvailableFrames.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.Core.ImageOperations
{
    /// <summary>
    /// Puts a frame around the image.
    /// </summary>
    public sealed class FrameImageOperation : BaseImageOperation
    {
        internal const string Name = "frame";

        public const string EmptyFrameInternalName = "none";

        public FrameImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        internal override string OperationName => Name;

        public static FrameInformation[] AllAvailableFrames { get; } =
        {
            new FrameInformation(EmptyFrameInternalName, "Ohne Rahmen", Color.Empty, 0f, 0f),
            new FrameInformation("white", "Weißer Rahmen", Color.White, 4f, 0f),
            new FrameInformation("black", "Schwarzer Rahmen", Color.Black, 4f, 0f),
            new FrameInformation("rounded", "Abgerundete Ecken", Color.Empty, 0f, 10f)
        };

        /// <summary>
        /// wantPng: the frame leaves transparent parts (rounded corners).
        /// </summary>
        public static Image ApplyFrameToImage(out bool wantPng, Image image, FrameInformation frame)
        {
            wantPng = false;

            Bitmap result = (Bitmap)CoreImageHelper.CloneEnsurePixelFormat(image, PixelFormat.Format32bppArgb);
            // A null frame, as from an unknown name on replay, leaves the copy unframed.
            if (frame == null)
                return result;

            int shorterSide = Math.Min(result.Width, result.Height);

            if (frame.BorderPercent > 0)
            {
                // For a 400×300 image at 4 %, the border is 12 px, and tiny images still get at
                // least 1 px. The strips cover the edge pixels, so the image size stays the same.
                int border = Math.Max(1, (int)Math.Round(shorterSide * frame.BorderPercent / 100f));

                using (var g = Graphics.FromImage(result))
                using (var brush = new SolidBrush(frame.BorderColor))
                {
                    // Top, bottom, left and right strips, overlapping at the corners.
                    g.FillRectangle(brush, 0, 0, result.Width, border);
                    g.FillRectangle(brush, 0, result.Height - border, result.Width, border);
                    g.FillRectangle(brush, 0, 0, border, result.Height);
                    g.FillRectangle(brush, result.Width - border, 0, border, result.Height);
                }
            }

            // The border is drawn before rounding, so a frame with both loses the border at its
            // corners.
            if (frame.CornerRadiusPercent > 0)
            {
                // The radius is rounded before doubling, so the diameter is even: 10 % of 300 is
                // 30, giving 60, with 2 as the minimum.
                int diameter = Math.Max(2, (int)Math.Round(shorterSide * frame.CornerRadiusPercent / 100f) * 2);

                using (result)
                {
                    var rounded = new Bitmap(result.Width, result.Height, PixelFormat.Format32bppArgb);
                    CoreImageHelper.CopyResolution(rounded, result);

                    using (var g = Graphics.FromImage(rounded))
                    using (var brush = new TextureBrush(result))
                    using (var path = new GraphicsPath())
                    {
                        // The arcs run clockwise from the top-left corner, a quarter turn each.
                        // The straight edges are the joins between them, and CloseFigure closes
                        // the last one.
                        path.AddArc(0, 0, diameter, diameter, 180, 90);
                        path.AddArc(result.Width - diameter, 0, diameter, diameter, 270, 90);
                        path.AddArc(result.Width - diameter, result.Height - diameter, diameter, diameter, 0, 90);
                        path.AddArc(0, result.Height - diameter, diameter, diameter, 90, 90);
                        path.CloseFigure();

                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        // The texture brush tiles from the origin, so each pixel inside the path
                        // comes from the same spot. Corners outside the path stay transparent.
                        g.FillPath(brush, path);
                    }

                    wantPng = true;
                    return rounded;
                }
            }

            return result;
        }

        public Image Combine(ref bool wantPng, Image image, FrameInformation frame, ImageOperationApplyStoreBehaviour behaviour)
        {
            frame = frame ?? findFrame(EmptyFrameInternalName);

            Image result = ApplyFrameToImage(out bool png, image, frame);
            if (png)
                wantPng = true;

            Store(behaviour, ("frame", frame.InternalName));
            return result;
        }

        public static string ReadFrameInternalName(ImageOperationStoreInformation information)
        {
            return information?.GetValue("frame") ?? EmptyFrameInternalName;
        }

        internal override Image Replay(Image image, ImageOperationStoreInformation information, bool useEmbeddedColorManagement)
        {
            // Replay discards the transparency flag.
            return ApplyFrameToImage(out _, image, findFrame(ReadFrameInternalName(information)));
        }

        private static FrameInformation findFrame(string internalName)
        {
            return AllAvailableFrames.FirstOrDefault(f => f.InternalName == internalName);
        }
    }
}
