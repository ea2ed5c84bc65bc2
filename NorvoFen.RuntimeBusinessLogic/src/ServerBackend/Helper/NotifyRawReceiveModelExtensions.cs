namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Helper
{
	using System;
	using System.Globalization;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.Models;

	public static class NotifyRawReceiveModelExtensions
	{
		/// <summary>The value of the server backend's answer by its name, as the type of the default; the default when the answer has none.</summary>
		public static T Value<T>(this NotifyRawReceiveModel model, string name, T defaultValue)
		{
			if (model?.Values == null || !model.Values.TryGetValue(name, out var value) || value == null)
			{
				return defaultValue;
			}

			return value is T typed ? typed : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
		}
	}
}
