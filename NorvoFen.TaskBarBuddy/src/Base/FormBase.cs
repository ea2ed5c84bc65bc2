/*
 * Base form with a single refresh entry point. PerformUpdateUI wraps an optional user state in an
 * UpdateUIInformation and passes it to the virtual DoUpdateUI, which does nothing unless a derived
 * form overrides it.
 */
using System;

namespace NorvoFen.TaskBarBuddy.Base
{
	public class FormBase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Ist das Control im Design von VS?
		/// </summary>
		public static bool IsDesignMode { get; set; } = true;

		/// <summary>
		/// Aktualisiert die Oberfläche
		/// </summary>
		public void PerformUpdateUI(object userState = null)
		{
			DoUpdateUI(new UpdateUIInformation(userState));
		}

		public virtual void DoUpdateUI(UpdateUIInformation information)
		{
		}
	}

	public class UpdateUIInformation
	{
		public UpdateUIInformation(object userState = null)
		{
			UserState = userState;
			Token = Guid.NewGuid();
			CreatedAt = DateTime.UtcNow;
		}

		public object UserState { get; }
		public Guid Token { get; }
		public DateTime CreatedAt { get; }
	}
}
