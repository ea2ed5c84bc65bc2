/*
 * Lets a control receive a background colour through the single method DoSetBackColor.
 */
#region Using Directives

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using EltaTor.Common;

#endregion

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPanel
{
    public interface ISetBackColor
    {
        void DoSetBackColor(Color c);
    }
}
