/*
 * Offers administrators an overdue scheduled backup through a notification bar, and runs that
 * backup on request. CheckCreateBackup reads the project's backup settings. When the GUI is
 * interactive and a scheduled backup is due, it queues work on the main form that shows the bar.
 * The bar's link opens the backup configuration dialog. Its button runs
 * ProjectBackupController.CreateScheduledBackup on a background worker behind a progress window,
 * then reports the result. The settings object bs is captured by the bar's handlers and replaced
 * once configuration is saved, so later clicks see the new settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Backup.Configure;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.Tools.Idle;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Main.MainWindow;

namespace NorvoFen.Main.Backup
{
	internal sealed class HighLevelBackupController
	{
		private readonly MainForm _form;
		private readonly IBackupEnvironment _backupEnvironment;
		private readonly IPhpCheckEnvironment _phpCheckEnvironment;
		private readonly WebProject _project;

		public HighLevelBackupController(IBackupEnvironment backupEnvironment, IPhpCheckEnvironment phpCheckEnvironment, MainForm form, WebProject project)
		{
			_backupEnvironment = backupEnvironment;
			_phpCheckEnvironment = phpCheckEnvironment;
			_form = form;
			_project = project;
		}

		/// <summary>
		/// Falls der Benutzer in den Einstellungen ein geplantes Backup eingestellt hat,
		/// das überfällig ist, dann wird das Erstellen eines neuen Backups angeboten.
		/// </summary>
		public void CheckCreateBackup()
		{
			ProjectBackupSettings bs = new ProjectBackupSettings(_project, _backupEnvironment);

			// Nothing is offered when the GUI is nonblocking or the settings say no scheduled
			// backup is due now.
			if (!MainHost.Instance.IsNonblockingGui && bs.ShouldCreateScheduledBackupNow == true)
			{
				if (_project.SettingsGeneral.CurrentUser.IsAdministrator == true)
				{
					// The main form is used as an idle queue here, and the queued code casts the
					// same object back to MainForm to find where the bar goes. The bar therefore
					// appears later, not inside this call.
					IIdleQueueProcessor iqp = (IIdleQueueProcessor)MainHost.Instance.ApplicationContext.MainForm;
					iqp.Enqueue(() =>
					{
						GuiTimer t = new GuiTimer(GuiTimer.ZeroDelay, null, () =>
						{
							NotifyBarLocationInformation loc = ((MainForm)iqp).GetNotifyBarLocationInfo();
							NotifyBarLocationInformation loc2 = loc;

							NotifyBarContentInformation content = new NotifyBarContentInformation()
							{
								Icon = NotifyBarIcon.Backup,
								Text = "Möchten Sie jetzt ein Backup erstellen?",
								ShowCloseButton = true,
								RightLinkTitle = "Konfigurieren",
								RightLinkClick = (sender, _) =>
								{
									// The bar stays until it is dismissed, so the project may no
									// longer be loaded when it is clicked. In that case both
									// handlers only close the bar.
									if (_project.IsLoaded == false)
									{
										GeneralNotifyBar bar = (GeneralNotifyBar)sender;
										NotifyBarController.CloseNotifyBar(bar);
										return;
									}

									using (var configurationForm = new BackupConfigurationForm())
									{
										// Taken before the dialog so it can be compared with the
										// saved choice afterwards.
										bool wantScheduledBackupBefore = bs.WantScheduledBackup;
										if (configurationForm.ShowDialog(_form) == DialogResult.OK)
										{
											// Re-read after OK so the comparison sees what the
											// dialog saved. Because bs is captured, later clicks
											// start from this new object.
											bs = new ProjectBackupSettings(MainHost.Instance.Project, MainHost.Instance);
											bool wantScheduledBackupAfter = bs.WantScheduledBackup;
											// The bar closes only when scheduled backups were
											// switched from on to off (true before, false after).
											// Any other change leaves the offer open.
											if (wantScheduledBackupAfter == false && wantScheduledBackupBefore == true)
											{
												GeneralNotifyBar bar = (GeneralNotifyBar)sender;
												NotifyBarController.CloseNotifyBar(bar);
											}
										}
									}
								},
								Button1Title = "Jetzt Backup erstellen",
								Button1Click = (sender, a) =>
								{
									if (_project.IsLoaded == false)
									{
										GeneralNotifyBar bar = (GeneralNotifyBar)sender;
										NotifyBarController.CloseNotifyBar(bar);
										return;
									}

									// No backup is started while background rendering or
									// publishing runs. The user is told why, and the bar is
									// closed.
									if (_form.IsBackgroundRenderingPublishingIdle == false)
									{
										MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation()
										{
											Owner = _form,
											Text = "Backup ist während des Erstellen oder Veröffentlichen nicht möglich.",
											Caption = RuntimeBaseConfiguration.ApplicationTitle,
											Buttons = MessageBoxButtons.OK,
											Icon = MessageBoxIcon.Exclamation
										});
										{
											GeneralNotifyBar bar = (GeneralNotifyBar)sender;
											NotifyBarController.CloseNotifyBar(bar);
											return;
										}
									}

									// Both flags are written by the worker and completion handler,
									// and read after the progress block below.
									var success = false;
									var didLocalCloudBackup = false;
									{
										BackgroundWorkerLongProgressGuiParameters p = new BackgroundWorkerLongProgressGuiParameters();
										p.Worker = (_, __) =>
										{
											// Applies the application's culture to the background
											// thread before any backup work runs.
											MainHost.Instance.ApplyCulture();

											var worker = (BackgroundWorker)_;

											try
											{
												// Checked again on the worker, because the project
												// can be unloaded between the click and the run. In
												// that case success stays false.
												if (_project.IsLoaded == true)
												{
													ProjectBackupController bc = new ProjectBackupController(_project, _backupEnvironment, _phpCheckEnvironment);

													CoreBackupResult res = bc.CreateScheduledBackup(worker.GetCancelable());
													didLocalCloudBackup = res.DidLocalCloudBackup;
													success = true;
												}
												else
												{
													success = false;
												}
											}
											catch (OperationCanceledException) { }
											catch (Exception ex)
											{
												// Cancellations, whether thrown directly or
												// recognized by CancelHelper, are swallowed and
												// leave success false. Any other exception is
												// rethrown, so it reaches RunWorkerCompleted as
												// args.Error.
												if (CancelHelper.IsOperationCanceledException(ex))
												{
												}
												else
												{
													throw;
												}
											}
										};

										p.RunWorkerCompleted = (_, args) =>
										{
											if (args != null)
											{
												// A real error is rethrown here. A cancellation
												// error or a cancelled run sets success to false.
												if (args.Error != null && (!CancelHelper.IsOperationCanceledException(args.Error)))
												{
													throw args.Error;
												}
												else if (args.Error != null || args.Cancelled == true)
												{
													success = false;
												}
											}
										};

										p.Text = Resources.Str_UIBackup_BackupIsBeingCreated;
										p.CancellationMode = ProgressCancellationMode.CannotCancel;

										// success and didLocalCloudBackup are read right after
										// this block, so they hold whatever the worker and
										// completion handler set before it ended.
										using (BackgroundWorkerLongProgressGui g = new BackgroundWorkerLongProgressGui(p))
										{
										}
									}

									if (success == true)
									{
										// The message text depends on whether a local cloud backup
										// was made, and it closes on its own after the short
										// countdown.
										MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation()
										{
											Owner = _form,
											Text = didLocalCloudBackup == true ? Resources.BackupSuccess : Resources.BackupSuccessNeedCloud,
											Caption = RuntimeBaseConfiguration.ApplicationTitle,
											Buttons = MessageBoxButtons.OK,
											Icon = MessageBoxIcon.Asterisk,
											CloseCountDown = MyMessageBoxInformation.DefaultCloseCountDownShort
										});
									}

									{
										// The bar is closed whether or not the backup succeeded.
										GeneralNotifyBar bar = (GeneralNotifyBar)sender;
										NotifyBarController.CloseNotifyBar(bar);
									}
								}//Button1Click
							};

							NotifyBarController.ShowNotificationBar(loc2, content);
						});
					});
				}
			}
		}
	}
}
