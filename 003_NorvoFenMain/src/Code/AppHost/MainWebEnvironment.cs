using Zeta.EnterpriseLibrary.Common;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Common;
using NorvoFen.RuntimeBusinessLogic.Common.IO.Versioning;
using NorvoFen.RuntimeBusinessLogic.Common.Licensing;
using NorvoFen.RuntimeBusinessLogic.Common.Localization;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.IO.Globals;
using NorvoFen.RuntimeBusinessLogic.Webbing.IO.Runtime;
using NorvoFen.RuntimeBusinessLogic.Webbing.SessionContext;
using NorvoFenHtmlCompiler.Impl.Context;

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
