namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Models
{
	using System;
	using System.Linq;
	using EltaTor.Common;

	/// <summary>A named value sent with a ping to the server backend or back.</summary>
	public class PingPair
	{
		public string Name { get; set; }

		public string Value { get; set; }
	}

	public static class PingPairExtensions
	{
		/// <summary>The value of the pair with the given name (names compare without case); the default when there is none.</summary>
		public static T Value<T>(this PingPair[] pairs, string name)
		{
			var pair = pairs?.FirstOrDefault(p => string.Equals(p?.Name, name, StringComparison.OrdinalIgnoreCase));
			if (pair?.Value == null) return default(T);

			return (T) Convert.ChangeType(pair.Value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
