using System;
using System.Drawing;
using NorvoFen.ImageEditing.Core.ImageOperations;

namespace NorvoFen.ImageEditing.Core.Store
{
    /// <summary>
    /// An operation performed after the stored ones are replayed, in place of the stored
    /// information of the same operation.
    /// </summary>
    public sealed class AdditionalActionToPerform
    {
        public BaseImageOperation Operation { get; set; }

        public Func<Image, Image> Action { get; set; }
    }
}
