namespace NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.UserNotify
{
	using System;

	/// <summary>
	/// A reminder of a project's time planning that is due for the user.
	/// </summary>
	public sealed class TimePlanningUserNotifiedModel
	{
		public string ReminderId { get; set; }

		public string Title { get; set; }

		public DateTime DueDate { get; set; }
	}
}
