namespace NorvoFen.RuntimeBase.Sys
{
	/// <summary>
	/// How <see cref="ProducerStringHelper.MakeValidFileName(string, ValidFileOrFolderNameParameters)"/> makes a name valid.
	/// </summary>
	public sealed class ValidFileOrFolderNameParameters
	{
		/// <summary>
		/// Characters kept besides letters, digits, '_' (and '.' in file names).
		/// </summary>
		public char[] AdditionalValidChars { get; set; }

		/// <summary>
		/// Removes the replacement characters at the start and end of the name.
		/// </summary>
		public bool AllowEndTrim { get; set; } = true;

		public bool ForceLowerCase { get; set; } = true;
	}
}
