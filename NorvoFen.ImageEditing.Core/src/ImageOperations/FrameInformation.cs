using System.Drawing;

namespace NorvoFen.ImageEditing.Core.ImageOperations
{
    /// <summary>
    /// A frame around the image: a coloured border and/or rounded (transparent) corners,
    /// sized in percent of the image's shorter side.
    /// </summary>
    public sealed class FrameInformation
    {
        internal FrameInformation(string internalName, string name, Color borderColor, float borderPercent, float cornerRadiusPercent)
        {
            InternalName = internalName;
            Name = name;
            BorderColor = borderColor;
            BorderPercent = borderPercent;
            CornerRadiusPercent = cornerRadiusPercent;
        }

        public string InternalName { get; }

        public string Name { get; }

        internal Color BorderColor { get; }

        internal float BorderPercent { get; }

        internal float CornerRadiusPercent { get; }
    }
}
