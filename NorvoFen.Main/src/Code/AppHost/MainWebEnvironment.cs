/*
 * Holds the environment user, application context and host handed to its constructor, in readonly
 * fields fixed for the object's lifetime.
 */
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Code.AppHost
{
	public sealed class MainWebEnvironment
	{
		private readonly IMainWebEnvironmentUser _user;
		private readonly MainApplicationContext _context;
		private readonly MainHost _host;

		public MainWebEnvironment(IMainWebEnvironmentUser user, MainApplicationContext context, MainHost host)
		{
			_user = user;
			_context = context;
			_host = host;
		}
	}
}
