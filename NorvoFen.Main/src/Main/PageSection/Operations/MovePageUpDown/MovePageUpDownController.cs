/*
 * A sealed class whose only member is an empty parameterless constructor.
 */
namespace NorvoFen.Main.Main.PageSection.Operations.MovePageUpDown
{
    internal sealed class MovePageUpDownController
    {
        #region Constructor

        public MovePageUpDownController()
        {
        }

        #endregion
    }
}
