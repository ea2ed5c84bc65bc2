using System.Linq;
using NorvoFen.ImageEditing.Core.ImageOperations;

namespace NorvoFen.ImageEditing.Core.Store
{
    public static class OperationIntelligence
    {
        /// <summary>
        /// Takes the rotations out of the stored operations and adds up their degrees.
        /// </summary>
        public static ImageOperationStoreInformation[] StripRotateInformations(ImageOperationStoreInformation[] informations, out int totalRotate)
        {
            var all = informations ?? new ImageOperationStoreInformation[0];
            var rotations = all.Where(i => i.OperationName == RotateImageOperation.Name).ToArray();

            totalRotate = rotations.Sum(RotateImageOperation.ReadDegrees);
            return all.Except(rotations).ToArray();
        }
    }
}
