namespace NorvoFen.RuntimeBusinessLogic.Upgrading.Core
{
	using System;

	/// <summary>The project was saved by a newer version of the program than the one that upgrades it.</summary>
	public class MustUpdateProgramException : Exception
	{
		public MustUpdateProgramException(string message)
			: base(message)
		{
		}
	}

	/// <summary>An upgrade needs a newer program: the user is to update the program first.</summary>
	public class UpdateProgramRequiredException : Exception
	{
		public UpdateProgramRequiredException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
