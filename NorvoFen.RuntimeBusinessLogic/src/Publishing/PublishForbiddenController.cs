namespace NorvoFen.RuntimeBusinessLogic.Publishing
{
	using System;
	using EltaTor.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Whether the web notifications have forbidden to publish the project; the flag and the notice
	/// that came with it (the result values as JSON) are kept in the project's dynamic settings.
	/// </summary>
	public sealed class PublishForbiddenController
	{
		private const string DisabledKey = @"PublishingDisabled";
		private const string AdditionalJsonKey = @"PublishingDisabledAdditionalJson";

		private readonly WebProject _project;

		public PublishForbiddenController(WebProject project)
		{
			_project = project;
		}

		/// <summary>
		/// Calls onForbidden, then throws a <see cref="PublishForbiddenException"/> carrying the
		/// stored notice, when publishing is forbidden.
		/// </summary>
		public void CheckThrowForbidden(Action onForbidden)
		{
			if (_project == null || !ConvertHelper.ToBoolean(_project.SettingsDynamic.RetrieveValue(DisabledKey))) return;

			onForbidden?.Invoke();
			throw new PublishForbiddenException(
				@"Das Veröffentlichen dieses Projekts ist gesperrt.",
				_project.SettingsDynamic.RetrieveValue(AdditionalJsonKey));
		}

		public void StorePublishingDisabled(bool disabled, string additionalJson)
		{
			_project.SettingsDynamic.PersistValue(DisabledKey, disabled);
			_project.SettingsDynamic.PersistValue(AdditionalJsonKey, additionalJson);
		}
	}

	/// <summary>Thrown when publishing the project is forbidden.</summary>
	[Serializable]
	public class PublishForbiddenException : Exception
	{
		public PublishForbiddenException(string message, string additionalJson)
			: base(message)
		{
			AdditionalJson = additionalJson;
		}

		/// <summary>The notice that came with the ban (result values as JSON), or null.</summary>
		public string AdditionalJson { get; }
	}
}
