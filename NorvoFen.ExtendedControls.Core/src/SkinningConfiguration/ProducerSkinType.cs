/*
 * Skin choice of automatic, light or dark. Each Description attribute holds the German display
 * text for that choice.
 */
#region Using Directives

using System.ComponentModel;

#endregion

namespace NorvoFen.ExtendedControls.Core.SkinningConfiguration
{
    public enum ProducerSkinType
    {
        [Description("Automatisch")]
        Automatic,
        [Description("Helles Design")]
        Light,
        [Description("Dunkles Design")]
        Dark,
    }
}
