/*
 * Turns the image in quarter steps by cloning it and applying GDI+ RotateFlip. Rotate normalizes
 * the angle to 0..359 and stores that value only after rotate succeeds, so every stored angle is
 * 0, 90, 180 or 270. GetRotateInfos lists the choices a caller can offer, with 270 labelled as a
 * left turn.
 */
using System;
using System.Drawing;
using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.Core.ImageOperations
{
    /// <summary>
    /// Turns the image by a multiple of 90 degrees, clockwise.
    /// </summary>
    public sealed class RotateImageOperation : BaseImageOperation
    {
        internal const string Name = "rotate";

        public sealed class RotateInfo
        {
            internal RotateInfo(string name, int degrees)
            {
                Name = name;
                Degrees = degrees;
            }

            public string Name { get; }

            public int Degrees { get; }
        }

        public RotateImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        internal override string OperationName => Name;

        /// <summary>
        /// A new array each call, so no caller can change another's list.
        /// </summary>
        public static RotateInfo[] GetRotateInfos()
        {
            return new[]
            {
                new RotateInfo("Original", 0),
                new RotateInfo("90° rechts", 90),
                new RotateInfo("180°", 180),
                new RotateInfo("90° links", 270)
            };
        }

        public Image Rotate(Image image, int degrees, ImageOperationApplyStoreBehaviour behaviour)
        {
            // The double modulo brings any angle into range: -90 gives 270, 450 gives 90, -360
            // gives 0.
            int normalized = ((degrees % 360) + 360) % 360;

            // An angle that is not a multiple of 90 throws here, before Store, so nothing is
            // recorded.
            Image result = rotate(image, normalized);
            Store(behaviour, ("degrees", normalized));
            return result;
        }

        public static int ReadDegrees(ImageOperationStoreInformation information)
        {
            // No record means no turn.
            return information == null ? 0 : information.GetInt("degrees");
        }

        internal override Image Replay(Image image, ImageOperationStoreInformation information, bool useEmbeddedColorManagement)
        {
            return rotate(image, ReadDegrees(information));
        }

        private static Image rotate(Image image, int degrees)
        {
            Image result = (Image)image.Clone();

            switch (degrees)
            {
                case 0:
                    break;
                case 90:
                    result.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case 180:
                    result.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case 270:
                    result.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
                default:
                    // The clone is disposed before throwing, so the failed call leaves no image
                    // open.
                    result.Dispose();
                    throw new ArgumentOutOfRangeException(nameof(degrees), degrees, null);
            }

            return result;
        }
    }
}
