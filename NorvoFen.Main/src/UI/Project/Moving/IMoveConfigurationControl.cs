/*
 * Move-configuration editor: validation that can skip the database, saving and restoring settings,
 * and comparison with another control.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Moving;

namespace NorvoFen.Main.Project.Moving
{
	public interface IMoveConfigurationControl
	{
		bool IsValid(bool ignoreDatabase);

		IMoveConfiguration Configuration { get; set; }

		void SaveSettings();

		void RestoreSettings();

		bool IsSameAs(IMoveConfigurationControl other);
    }
}
