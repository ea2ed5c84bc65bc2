namespace NorvoFen.RuntimeBase.App
{
	using System;

	/// <summary>
	/// Thrown when the user's input in a dialog is not valid; the message tells the user what to change.
	/// </summary>
	[Serializable]
	public class ValidationException : Exception
	{
		public ValidationException()
		{
		}

		public ValidationException(string message)
			: base(message)
		{
		}

		public ValidationException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
