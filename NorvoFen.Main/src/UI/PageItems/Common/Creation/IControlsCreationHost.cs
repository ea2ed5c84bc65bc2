/*
 * Services the control-creation code gets from its host: showing info text, a label-hiding flag,
 * and remembering non-visual items.
 */
using NorvoFen.Main.UI.PageItems.NonVisuals;

namespace NorvoFen.Main.UI.PageItems.Common.Creation
{
    public interface IControlsCreationHost
    {
        void ShowInfoText(string infoText);

    	bool WantHideLabels { get; }

		void RememberNonVisualPageItem(NonVisualPageItemBase item);
    }
}
