namespace NorvoFen.RuntimeGui.MiscControls
{
	using NorvoFen.CommonInterfaces;

	/// <summary>
	/// A control that edits several named values at once: it reads them from and writes them to
	/// a dictionary.
	/// </summary>
	public interface IGetSetValueArray
	{
		void GetValues(StringObjectDictionary valuesToWriteTo);

		void SetValues(StringObjectDictionary valuesToReadFrom);
	}
}
