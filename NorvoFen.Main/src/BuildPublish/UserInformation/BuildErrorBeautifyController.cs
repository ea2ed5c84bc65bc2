/*
 * Shows a build failure to the user on the main form's thread. It uses a dedicated message box for
 * quota-exceeded errors, and otherwise an error dialog built from the exception. Choosing Abort in
 * that dialog ends the whole application.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Scripting.Engine;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.BuildPublish.UserInformation
{
	internal static class BuildErrorBeautifyController
	{
		public static void ShowErrorToUser( Exception error, BuildErrorForm.ShowLogWindowDelegate forceShowLogForm )
		{
			ApplicationContext appContext = MainHost.Current.ApplicationContext;
			// An Exception must be shown on main thread, as sub-routines (e.g. Log Window) modify the main GUI
			Form mainForm = appContext.MainForm;
			// The callback is marshalled asynchronously, so this method returns before the dialog
			// is shown or closed.
			FormHelper.AsyncInvoke(
				mainForm,
				new MethodInvoker( delegate
				{
					if( isQuotaException( error ) )
					{
						ProducerHostingQuotaExeededMessageBoxForm.ShowAsMessageBox( appContext.MainForm );
						return;
					}
					using( BuildErrorForm dialog = new BuildErrorForm() )
					{
						dialog.Initialize( makeErrorMessageInfo( error ), forceShowLogForm );
						DialogResult dr = dialog.ShowDialog( appContext.MainForm );
						if( dr == DialogResult.Abort )
						{
							MainHost.Current.IsExiting = true;
							Process.GetCurrentProcess().Kill();
							Application.Exit();
						}
					}
				} )
			);
		}

		/// <summary>
		/// True when the exception's Data carries the type tag "quota-exceeded" or its message
		/// contains the fixed code string; either test alone is enough.
		/// </summary>
		static bool isQuotaException( Exception error )
		{
			string errorType = error.Data[ "exception-type" ] as string;
			return ( !string.IsNullOrEmpty( errorType ) && errorType == "quota-exceeded" ) || error.Message.Contains( "E574812788" );
		}

		static BuildErrorForm.ErrorMessageInfo makeErrorMessageInfo( Exception error )
		{
			// The info always carries the exception; for interpreter exceptions their description
			// is also set as the printable message.
			BuildErrorForm.ErrorMessageInfo error2 = new BuildErrorForm.ErrorMessageInfo();
			error2.Exception = error;
			// Other exception types leave PrintableMessage at its default.
			InterpreterException ie = error as InterpreterException;
			if( ie != null )
			{
				error2.PrintableMessage = ie.Description;
			}
			return error2;
		}
	}
}
