namespace NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.Reminders
{
	using System;

	/// <summary>What a reminder belongs to.</summary>
	public enum TimePlanningReminderAssociationType
	{
		None,
		General,
		Page,
		Article
	}

	/// <summary>A reminder of a project: a title and remarks that are due at a time, for a page, an article or the project.</summary>
	public sealed class TimePlanningReminderModel
	{
		public int Id { get; set; }

		public DateTime CreatedAt { get; set; }

		public DateTime Due { get; set; }

		public string Title { get; set; }

		public string Remarks { get; set; }

		public int AssociationId { get; set; }

		public TimePlanningReminderAssociationType AssociationType { get; set; }

		public int SecondaryAssociationId { get; set; }

		public TimePlanningReminderAssociationType SecondaryAssociationType { get; set; }
	}
}
