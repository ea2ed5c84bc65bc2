namespace NorvoFen.RuntimeBase.Sys
{
	using System;
	using System.Reflection;
	using System.Text.RegularExpressions;
	using NorvoFen.CommonInterfaces;

	public static class ExceptionHelper
	{
		/// <summary>
		/// The exception that really happened: unwraps the exceptions that only carry another
		/// (reflection calls, type initializers, a task's single exception).
		/// </summary>
		public static Exception CheckUnwindAutomatially(this Exception exception)
		{
			while (exception?.InnerException != null &&
				(exception is TargetInvocationException || exception is TypeInitializationException ||
				 exception is AggregateException aggregate && aggregate.InnerExceptions.Count == 1))
			{
				exception = exception.InnerException;
			}
			return exception;
		}

		/// <summary>
		/// The message of an exception that came back from a web service: a SOAP fault carries the
		/// server's exception as text ("...SoapException: Server was unable to process request. ---&gt;
		/// System.Exception: The message.\n   at ..."); this returns just "The message.".
		/// </summary>
		public static string CleanupSoapExceptionMessage(this Exception exception)
		{
			var message = exception?.Message;
			if (string.IsNullOrEmpty(message)) return message;

			var index = message.LastIndexOf("--->", StringComparison.Ordinal);
			if (index < 0) return message;

			var text = message.Substring(index + 4).Trim();
			text = Regex.Replace(text, @"^[\w.]+Exception:\s*", string.Empty);
			var end = text.IndexOfAny(new[] { '\r', '\n' });
			return (end < 0 ? text : text.Substring(0, end)).Trim();
		}

		public static bool IsCancelOperationException(Exception exception)
		{
			return CancelHelper.IsOperationCanceledException(exception);
		}
	}
}
