/*
 * Callback invoked with the exception when a build/publish action fails.
 */
using System;

namespace NorvoFen.Main.UI.BuildPublish.Simple
{
	public delegate void ErrorBuildPublishAction(Exception exception);
}
