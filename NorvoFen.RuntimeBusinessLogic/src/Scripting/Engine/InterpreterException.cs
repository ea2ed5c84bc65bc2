namespace NorvoFen.RuntimeBusinessLogic.Scripting.Engine
{
	using System;

	/// <summary>An error in a script of a page or layout: <see cref="Description"/> tells it to the user.</summary>
	[Serializable]
	public class InterpreterException : Exception
	{
		public InterpreterException(string description, Exception innerException = null)
			: base(description, innerException)
		{
			Description = description;
		}

		protected InterpreterException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			Description = Message;
		}

		/// <summary>What went wrong, for the user.</summary>
		public string Description { get; }
	}
}
