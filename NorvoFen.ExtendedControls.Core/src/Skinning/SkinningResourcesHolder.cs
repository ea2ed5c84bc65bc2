using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning
{
    /// <summary>
    /// The skin pictures that the controls joined from the older copy (027) read by number, taken
    /// from the current skin's external resources.
    /// </summary>
    internal static class SkinningResourcesHolder
    {
        /// <summary>The gradient field's edit button.</summary>
        public static Image X57 => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X57;

        /// <summary>The gradient field's delete button.</summary>
        public static Image X58 => ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X58;
    }
}
