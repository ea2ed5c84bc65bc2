namespace NorvoFen.CommonInterfaces
{
	/// <summary>
	/// How far a long running job is: a text, and the position out of a count (0 of 0 when unknown).
	/// </summary>
	public sealed class ProgressInfo
	{
		public string Text { get; set; }

		public int Position { get; set; }

		public int Count { get; set; }
	}
}
