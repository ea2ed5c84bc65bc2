/*
 * Contract for a header edit control: it exposes its own Control, takes initial information,
 * applies, and detaches.
 */
using System.Windows.Forms;

namespace NorvoFen.ImageEditing.UI.HeaderEditControls.Base
{
    public interface IBaseHeaderEditControl
    {
        Control MyselfControl { get; }

        void Initialize(HeaderEditInitialInformation information);

        void Apply();

        void Detach();
    }
}
