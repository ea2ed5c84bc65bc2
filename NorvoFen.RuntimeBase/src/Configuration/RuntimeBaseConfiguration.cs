namespace NorvoFen.RuntimeBase.Configuration
{
	using System;
	using System.Configuration;
	using System.Data;
	using System.Reflection;
	using EltaTor.Common;
	using EltaTor.Tools.Storage;
	using NorvoFen.RuntimeBase.App;

	/// <summary>
	/// The program's configuration. The static part comes from the program itself and its
	/// app.config; the settings of an instance are the user's, kept in the user's persistent
	/// storage (<see cref="PersistanceHelper.Storage"/>) under "RuntimeBaseConfiguration.&lt;name&gt;",
	/// so that the host's external values (command line, app.config) take their place when given.
	/// </summary>
	public sealed class RuntimeBaseConfiguration
	{
		private const string ApplicationTitlePlaceholder = "{ApplicationTitle}";
		private const string KeyPrefix = "RuntimeBaseConfiguration.";

		/// <summary>
		/// The program's name as the user sees it: the product name of the executable.
		/// </summary>
		public static string ApplicationTitle
		{
			get
			{
				var assembly = Assembly.GetEntryAssembly();
				var product = assembly == null
					? null
					: ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute)))?.Product;
				return string.IsNullOrEmpty(product) ? "NorvoFen" : product;
			}
		}

		/// <summary>
		/// Puts the <see cref="ApplicationTitle"/> in place of each "{ApplicationTitle}" in the text.
		/// </summary>
		public static string ReplaceApplicationTitle(string text)
		{
			return text?.Replace(ApplicationTitlePlaceholder, ApplicationTitle);
		}

		/// <summary>
		/// app.config "RowUpdatedZeroRecordsAffectedChangeStatus": whether a database row update
		/// that changed no record gets the status <see cref="RowUpdatedZeroRecordsAffectedUpdateStatusToSet"/>
		/// instead of failing.
		/// </summary>
		public static bool RowUpdatedZeroRecordsAffectedChangeStatus =>
			ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["RowUpdatedZeroRecordsAffectedChangeStatus"], false);

		/// <summary>
		/// app.config "RowUpdatedZeroRecordsAffectedUpdateStatusToSet" (an <see cref="UpdateStatus"/>
		/// name), <see cref="UpdateStatus.Continue"/> when not given.
		/// </summary>
		public static UpdateStatus RowUpdatedZeroRecordsAffectedUpdateStatusToSet
		{
			get
			{
				var text = ConfigurationManager.AppSettings["RowUpdatedZeroRecordsAffectedUpdateStatusToSet"];
				return Enum.TryParse(text, true, out UpdateStatus status) ? status : UpdateStatus.Continue;
			}
		}

		/// <summary>
		/// What the program does with projects when it starts.
		/// </summary>
		public StartupBehaviour StartupBehaviour
		{
			get { return PersistanceHelper.RestoreValue(KeyPrefix + nameof(StartupBehaviour), StartupBehaviour.Welcome); }
			set { PersistanceHelper.SaveValue(KeyPrefix + nameof(StartupBehaviour), value.ToString()); }
		}

		/// <summary>
		/// Offers the functions for experienced users (e.g. reordering by drag and drop).
		/// </summary>
		public bool AdvancedGuiMode
		{
			get { return PersistanceHelper.RestoreValue(KeyPrefix + nameof(AdvancedGuiMode), false); }
			set { PersistanceHelper.SaveValue(KeyPrefix + nameof(AdvancedGuiMode), value); }
		}

		/// <summary>
		/// A single click on an item in a list opens it for editing.
		/// </summary>
		public bool SingleClickEditing
		{
			get { return PersistanceHelper.RestoreValue(KeyPrefix + nameof(SingleClickEditing), false); }
			set { PersistanceHelper.SaveValue(KeyPrefix + nameof(SingleClickEditing), value); }
		}

		/// <summary>
		/// The area lists show more information per item.
		/// </summary>
		public bool UseExtendedAreaListInfos
		{
			get { return PersistanceHelper.RestoreValue(KeyPrefix + nameof(UseExtendedAreaListInfos), false); }
			set { PersistanceHelper.SaveValue(KeyPrefix + nameof(UseExtendedAreaListInfos), value); }
		}

		/// <summary>
		/// Reads a configuration value stored by <see cref="PersistConfigurationValue"/>; null when none is.
		/// </summary>
		public string ReadConfigurationValue(string name)
		{
			return ConvertHelper.ToString(PersistanceHelper.RestoreValue(KeyPrefix + name), null);
		}

		public void PersistConfigurationValue(string name, string value)
		{
			PersistanceHelper.SaveValue(KeyPrefix + name, value);
		}
	}
}
