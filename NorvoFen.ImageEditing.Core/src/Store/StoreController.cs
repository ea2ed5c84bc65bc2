using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using NorvoFen.ImageEditing.Core.ImageOperations;

namespace NorvoFen.ImageEditing.Core.Store
{
    /// <summary>
    /// Keeps the image operations done on an image, in the order they are applied, one per
    /// operation, and replays them on the original image.
    /// </summary>
    public sealed class StoreController
    {
        private readonly List<ImageOperationStoreInformation> _informations = new List<ImageOperationStoreInformation>();

        public ImageOperationStoreInformation FindInformation(Type operationType)
        {
            return _informations.LastOrDefault(i => i.Operation != null && i.Operation.GetType() == operationType);
        }

        public ImageOperationStoreInformation[] GetAllStoredImageOperations()
        {
            return _informations.ToArray();
        }

        public void SetAllStoredImageOperations(ImageOperationStoreInformation[] informations)
        {
            _informations.Clear();

            foreach (ImageOperationStoreInformation information in informations ?? new ImageOperationStoreInformation[0])
            {
                information.Operation = ImageOperationFactory.Create(information.OperationName, this);
                _informations.Add(information);
            }
        }

        /// <summary>
        /// Replays the stored operations (those that wantReplay lets through) on a copy of the image,
        /// then, last, the additional action instead of the stored operation of its kind, as Store puts it last.
        /// The given image is left as it is; the result is a new image.
        /// </summary>
        public Image ReplayStoredImageOperations(Image image, bool useEmbeddedColorManagement,
            AdditionalActionToPerform additional = null, Func<ImageOperationStoreInformation, bool> wantReplay = null)
        {
            Image current = (Image)image.Clone();

            foreach (ImageOperationStoreInformation information in _informations.ToArray())
            {
                if (additional != null && information.Operation.IsSameType(additional.Operation))
                    continue;
                if (wantReplay != null && !wantReplay(information))
                    continue;

                current = next(current, information.Operation.Replay(current, information, useEmbeddedColorManagement));
            }

            if (additional != null)
            {
                current = next(current, additional.Action(current));
            }

            return current;
        }

        internal void Store(ImageOperationStoreInformation information)
        {
            _informations.RemoveAll(i => i.Operation != null && i.Operation.IsSameType(information.Operation));
            _informations.Add(information);
        }

        public static string SerializeToXml(ImageOperationStoreInformation[] informations)
        {
            if (informations == null || informations.Length == 0)
                return null;

            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(ImageOperationStoreInformation[])).Serialize(writer, informations);
                return writer.ToString();
            }
        }

        public static ImageOperationStoreInformation[] DeserializeFromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return new ImageOperationStoreInformation[0];

            using (var reader = new StringReader(xml))
            {
                return (ImageOperationStoreInformation[])new XmlSerializer(typeof(ImageOperationStoreInformation[])).Deserialize(reader);
            }
        }

        private static Image next(Image previous, Image result)
        {
            if (!ReferenceEquals(previous, result))
                previous.Dispose();
            return result;
        }
    }
}
