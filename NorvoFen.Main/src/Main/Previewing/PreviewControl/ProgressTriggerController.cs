/*
 * Controls the main form's progress indicator through an 800 ms WinForms timer. The tick turns the
 * indicator on and stops the timer, while Stop stops the timer and turns the indicator off. Both
 * paths do nothing once the host is exiting.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.Main.MainWindow;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Main.Previewing.PreviewControl
{
	internal sealed class ProgressTriggerController
	{
		readonly Timer _progressTriggerTimer;

		public ProgressTriggerController()
		{
			_progressTriggerTimer = new Timer();
			_progressTriggerTimer.Interval = 800;
			_progressTriggerTimer.Tick += progressTriggerTimer_Tick;
		}

		void progressTriggerTimer_Tick( object sender, EventArgs e )
		{
			if( MainHost.Current.IsExiting ) return;
			MainForm mainForm = ( MainForm )MainHost.Current.ApplicationContext.MainForm;
			// The timer is disabled and the indicator changed inside one marshalled call, so both
			// happen together on the main form's thread.
			FormHelper.AsyncInvoke( mainForm, new MethodInvoker( delegate
			{
				_progressTriggerTimer.Enabled = false;
				mainForm.IsProgressIndicatorVisible = true;
			} ) );
		}

		public void Stop()
		{
			if( MainHost.Current.IsExiting ) return;
			MainForm mainForm = ( MainForm )MainHost.Current.ApplicationContext.MainForm;
			FormHelper.AsyncInvoke( mainForm, new MethodInvoker( () =>
			{
				_progressTriggerTimer.Enabled = false;
				mainForm.IsProgressIndicatorVisible = false;
			} )
			);
		}
	}
}
