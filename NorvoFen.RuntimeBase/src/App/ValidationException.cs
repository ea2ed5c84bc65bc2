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

		/// <summary>The input is wrong in the given control (which the dialog can then focus).</summary>
		public ValidationException(string message, object control)
			: base(message)
		{
			Control = control;
		}

		/// <summary>The control holding the wrong input; null if none is named.</summary>
		public object Control { get; }
	}
}
