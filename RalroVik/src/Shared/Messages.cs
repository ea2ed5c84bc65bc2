/*
 * Keys and values of the JSON dictionaries that IpcNotifier sends and expects back.
 */
namespace RalroVik.Shared
{
	public static class Messages
	{
		public const string Message            = @"Message";
		public const string MessageValueUriScheme  = @"UriScheme";
		public const string ParamUrl           = @"Url";
		public const string MessageValueResult = @"Result";
		public const string ResultValueOK      = @"OK";
	}
}
