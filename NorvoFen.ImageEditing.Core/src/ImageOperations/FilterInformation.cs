using System.Drawing.Imaging;

namespace NorvoFen.ImageEditing.Core.ImageOperations
{
    /// <summary>
    /// A colour filter: its name and the colour matrix it applies (none for the empty filter).
    /// </summary>
    public sealed class FilterInformation
    {
        internal FilterInformation(string internalName, string name, ColorMatrix effect)
        {
            InternalName = internalName;
            Name = name;
            Effect = effect;
        }

        public string InternalName { get; }

        public string Name { get; }

        public ColorMatrix Effect { get; }
    }
}
