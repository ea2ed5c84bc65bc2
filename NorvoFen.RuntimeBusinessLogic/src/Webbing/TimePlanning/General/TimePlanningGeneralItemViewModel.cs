namespace NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.General
{
	using System;

	public enum TimePlanningGeneralItemType
	{
		Page,
		Article,
		Reminder
	}

	public enum TimePlanningGeneralStateType
	{
		/// <summary>Its time has not come yet.</summary>
		Pending,

		/// <summary>Shown now (a scheduled article within its time).</summary>
		Active,

		/// <summary>A reminder whose time has come.</summary>
		Due,

		/// <summary>A scheduled article whose time is over.</summary>
		Expired
	}

	/// <summary>One line of the time planning overview: a scheduled page or article, or a reminder.</summary>
	public sealed class TimePlanningGeneralItemViewModel
	{
		public int ID { get; set; }

		public TimePlanningGeneralItemType Type { get; set; }

		public string Title { get; set; }

		/// <summary>From when it counts; <see cref="DateTime.MinValue"/> for always.</summary>
		public DateTime ValidFrom { get; set; }

		/// <summary>Until when it counts (for a reminder: when it is due); <see cref="DateTime.MaxValue"/> for always.</summary>
		public DateTime ValidTo { get; set; }

		public TimePlanningGeneralStateType State { get; set; }

		public string TypeFormatted
		{
			get
			{
				switch (Type)
				{
					case TimePlanningGeneralItemType.Page: return @"Seite";
					case TimePlanningGeneralItemType.Article: return @"Artikel";
					default: return @"Erinnerung";
				}
			}
		}

		public string ValidFromFormatted => ValidFrom == DateTime.MinValue ? string.Empty : ValidFrom.ToString(@"g");

		public string ValidToFormatted => ValidTo == DateTime.MaxValue ? string.Empty : ValidTo.ToString(@"g");
	}
}
