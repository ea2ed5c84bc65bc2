/*
 * UI refresh contract: one method takes an UpdateUIInformation request, the other takes an
 * optional state object.
 */
namespace NorvoFen.ExtendedControls.Core.General.UIUpdating
{
    public interface IUpdateUI
    {
        void DoUpdateUI(UpdateUIInformation information);

        void PerformUpdateUI(object userState = null);
    }
}
