namespace NorvoFen.RuntimeBase.Localization
{
	using System;
	using System.ComponentModel;
	using System.Resources;

	/// <summary>
	/// A description (e.g. of an enum value shown in a list) read from the program's resources in
	/// the user interface language.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizableDescriptionAttribute : DescriptionAttribute
	{
		private readonly string _resourceName;
		private readonly Type _resourceType;

		public LocalizableDescriptionAttribute(string resourceName, Type resourceType)
		{
			_resourceName = resourceName;
			_resourceType = resourceType;
		}

		/// <summary>
		/// The text of the resource; its name when the resources do not hold it.
		/// </summary>
		public override string Description
		{
			get
			{
				var manager = new ResourceManager(_resourceType);
				try
				{
					return manager.GetString(_resourceName) ?? _resourceName;
				}
				catch (MissingManifestResourceException)
				{
					return _resourceName;
				}
			}
		}
	}
}
