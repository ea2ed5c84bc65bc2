namespace NorvoFen.RuntimeBusinessLogic.Layouts.Scopes
{
	using System.ComponentModel;
	using System.Linq;

	/// <summary>A scope as a list shows it: by its description.</summary>
	public class FolderScopeWrapper
	{
		public FolderScopeWrapper(FolderScope value)
		{
			Value = value;
		}

		public FolderScope Value { get; }

		public override string ToString()
		{
			var field = typeof(FolderScope).GetField(Value.ToString());
			return field?.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault()?.Description ?? Value.ToString();
		}
	}

	/// <summary>Whether a selection made in code raises the selection event.</summary>
	public enum TriggerEvent
	{
		No,
		Yes
	}
}
