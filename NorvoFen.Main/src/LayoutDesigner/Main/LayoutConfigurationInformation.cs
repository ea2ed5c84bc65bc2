namespace NorvoFen.Main.LayoutDesigner.Main
{
	public class LayoutConfigurationInformation
	{
		/// <summary>
		/// Gets or sets the filter.
		/// </summary>
		/// <value>The filter.</value>
		public string Filter { get; set; }

		/// <summary>
		/// Gets or sets the initial category.
		/// </summary>
		/// <value>The initial category.</value>
		public string InitialCategory { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance has initial category.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance has initial category; otherwise, <c>false</c>.
		/// </value>
		public bool HasInitialCategory
		{
			get { return !string.IsNullOrWhiteSpace(InitialCategory); }
		}

		/// <summary>
		/// Gets a value indicating whether this instance has filter.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance has filter; otherwise, <c>false</c>.
		/// </value>
		public bool HasFilter
		{
			get { return !string.IsNullOrWhiteSpace(Filter); }
		}
	}
}
