/*
 * Holds a skinned check box together with a separate visibility flag, as two plain settable
 * properties.
 */
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;

namespace NorvoFen.Main.Backup.Configure
{
    using MyCheckEdit = NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit;

    internal sealed class CloudCheckBoxInfo
    {
        public MyCheckEdit CheckBox { get; set; }

        /// <summary>
        /// Stored on its own; setting it does not change the CheckBox control.
        /// </summary>
        public bool Visible { get; set; }

    }
}
