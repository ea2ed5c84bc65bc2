using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services.Description;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Reflection;

using Zeta.EnterpriseLibrary.Data;
using Zeta.EnterpriseLibrary.Data.Base;
using Zeta.EnterpriseLibrary.Data.Caching;
using Zeta.EnterpriseLibrary.Data.Common;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Logging;

using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.Sys;
using NorvoFen.RuntimeBase.Code.Model;

using NorvoFen.RuntimeBusinessLogic.Code;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.UserManagement;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.Entities;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;

using NorvoFen.RuntimeBusinessLogic.Code.Template;
using NorvoFen.RuntimeBusinessLogic.Code.Template.Layouts;

using NorvoFen.Main.Properties;

using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code.Template;

namespace NorvoFen.Main.Code.Web
{
	/// <summary>Upgrade converter to upgrade a web project from a previous version to the latest version.</summary>
	[Obfuscation(Exclude = true)]
	public sealed class WebProjectUpgradeConverter : BaseUpgradeConverter, IDisposable
	{
		/// <summary>
		/// Number of passes UpgradeDatabase makes over the chain. A pass that ends with no counted
		/// error stops the loop early; after four passes that all had errors, UpgradeDatabase
		/// returns without throwing.
		/// </summary>
		const int _MAX_LOOP_RETRY_COUNT = 4;
		/// <summary>
		/// Limit used by handleLocalDBException for one stored version number: the fifth
		/// DbException recorded under the same key (5 &gt; 4) is rethrown, the fourth is still
		/// logged and stepped over.
		/// </summary>
		const int _MAX_ERROR_COUNT_PER_VERSION = 4;
		/// <summary>
		/// Limit on errors counted in one pass by handleGlobalDBException, so the 21st counted
		/// error is rethrown. The count starts again at zero with every pass of UpgradeDatabase.
		/// </summary>
		const int _MAX_TOTAL_ERROR_COUNT = 20;

		/// <summary>
		/// Errors counted during the current pass. The numbered-step loop compares it with the
		/// value it had before the loop to learn whether any numbered step of this pass has already
		/// failed.
		/// </summary>
		private int _totalErrorCount;
		/// <summary>
		/// Shared by all converters in the process: raised in the constructor and lowered once in
		/// Dispose. Only while it is at most 1 does the constructor check the minimum version and
		/// UpgradeDatabase do any work, so a second converter alive at the same time does nothing.
		/// </summary>
		private static int _instanceCount;
		/// <summary>
		/// Makes sure Dispose and the finalizer together lower the shared counter at most once for
		/// this instance.
		/// </summary>
		private bool _needDecInstanceCount;
		private readonly WebProject _webProject;
		/// <summary>
		/// When true, the one-time steps in UpgradeDatabase run even if the stored version is
		/// already 126; the flag is also passed on to the template converters in
		/// CheckAddOnlineModuleTemplateCode.
		/// </summary>
		private readonly bool _force;
		private bool _disposed;
		/// <summary>
		/// DbException counts keyed by the stored database version at the time of each failure. The
		/// dictionary is never cleared, so counts carry over from one pass of UpgradeDatabase to
		/// the next on the same instance.
		/// </summary>
		private readonly Dictionary<int, int> _errorCounts = new Dictionary<int, int>();

		#region ctor

		/// <summary>Create an upgrade converter to upgrade a web project from a previous database version to the latest database version.</summary>
		public WebProjectUpgradeConverter(WebProject webProject, bool force)
		{
			// The counter is raised before any check and lowered again when the version check
			// below throws, so a failed construction does not count as live.
			_instanceCount++;
			_needDecInstanceCount = true;

			_webProject = webProject;
			_force = force;

			// Only the first live converter verifies the version. A stored version of 0, the
			// fallback passed to ConvertHelper when reading it, or any value below 47 makes
			// construction fail with the resource message naming both numbers.
			if (_instanceCount <= 1)
			{
				if (currentDatabaseVersion < minimumAllowedDatabaseVersion)
				{
					_needDecInstanceCount = false;
					--_instanceCount;
					throw new ApplicationException(string.Format(Resources.Str_WebProjectUpgradeConverter_TooOld,
						currentDatabaseVersion, minimumAllowedDatabaseVersion));
				}
			}
		}

		/// <summary>Destructor.</summary>
		~WebProjectUpgradeConverter()
		{
			// Reusing Dispose means a converter that was never disposed still stores the settings
			// and gives back its slot in the shared counter when it is finalized.
			Dispose();
		}

		#endregion

		/// <summary>Check if the web project in question needs to be converted.</summary>
		public bool NeedUpgradeDatabase { get { return CheckNeedUpgradeDatabase(0); } }
		/// <summary>Check if the web project in question needs to be converted.</summary>
		public bool CheckNeedUpgradeDatabase(int versionOffset)
		{
			// Adding the offset lets UpgradeDatabase ask whether steps remain beyond ones it has
			// stepped over. Example: stored 120 with offset 5 gives 125 < 126, true; offset 6
			// gives 126, false, so nothing is left.
			int a = currentDatabaseVersion + versionOffset;
			int b = latestDatabaseVersion;
			return a < b;
		}

		/// <summary>Upgrade the web project to the latest database structure.</summary>
		public void UpgradeDatabase()
		{
			// When another converter is alive the whole method is skipped, so two instances in the
			// process never run steps at the same time through this path.
			if (_instanceCount <= 1)
			{
				// Each pass starts again from the stored version, so steps that failed in an
				// earlier pass and were stepped over get another attempt.
				for (int retryCount = 0; retryCount < _MAX_LOOP_RETRY_COUNT; ++retryCount)
				{
					// Resetting the total per pass gives each pass its own allowance of 20 counted
					// errors; the per-version counts are not reset.
					_totalErrorCount = 0;

					// Computed once per pass before any step runs, from the stored version at that
					// moment; it decides whether the one-time steps before and after the loop run.
					bool isOneTimeUpdateNeeded = NeedUpgradeDatabase;
					if (_force || isOneTimeUpdateNeeded)
					{
						// These steps run ahead of the numbered chain in every pass that needs an
						// upgrade or is forced; their own DbExceptions are counted in the pass
						// total but never against a stored version.
						performOneTimeUpdateBefore();
					}

					// How many steps above the stored version the next call should start. It stays
					// 0 while steps succeed and grows by one for every step that fails or runs
					// after a failure, so one failing step does not keep the later steps from
					// running.
					int offsetLoopCount = 0;
					// Snapshot taken after the one-time steps, so their errors do not count here;
					// any increase over it means a numbered step of this pass has failed.
					int offsetLoopMaxErrors = _totalErrorCount;
					// The loop ends once stored version plus offset reaches 126, which happens
					// right after step 126 has been attempted.
					while (CheckNeedUpgradeDatabase(offsetLoopCount))
					{
						try
						{
							// Runs exactly one step, the one numbered stored version plus offset
							// plus one, and returns that number. Example: stored 60 and offset 0
							// run performUpdateToVersion61 and return 61.
							int lastSuccessfulVersion = doUpgradeDatabase(currentDatabaseVersion + offsetLoopCount, latestDatabaseVersion);

							// True only while no numbered step of this pass has failed. After a
							// failure it stays false for the rest of the pass, so later successful
							// steps only move the offset on and the stored version stays where it
							// was before the failure; the next pass resumes from there.
							if (_totalErrorCount <= offsetLoopMaxErrors)
							{
								offsetLoopCount = 0;
								// Ignores the 0 that doUpgradeDatabase returns when nothing ran
								// and never moves the stored version backwards.
								if ((lastSuccessfulVersion != 0) && (lastSuccessfulVersion > currentDatabaseVersion))
									currentDatabaseVersion = lastSuccessfulVersion;
							}
							else
							{
								++offsetLoopCount;
							}
						}
						catch (TargetInvocationException ex)
						{
							// InvokeMember wraps an exception thrown inside the invoked step in a
							// TargetInvocationException, so a database failure inside a step
							// arrives here and is recognised by its inner exception.
							if (ex.InnerException is DbException)
							{
								// Past the limits the outer TargetInvocationException, not the
								// inner DbException, is what the caller receives.
								if (handleLocalDBException(ex.InnerException as DbException))
									throw;
								// Below the limits the failure has been logged and counted; moving
								// the offset steps over the failing step to the next one.
								++offsetLoopCount;
							}
							else
							{
								// Any other failure inside a step, such as a file or
								// business-object error, ends the upgrade at once without
								// counting.
								throw;
							}
						}
						catch (DbException ex)
						{
							// DbExceptions that arrive unwrapped, from outside the reflected call,
							// are counted and stepped over in the same way.
							if (handleLocalDBException(ex))
								throw;
							++offsetLoopCount;
						}
					}

					if (_force || isOneTimeUpdateNeeded)
					{
						// performOneTimeUpdateAfter has an empty body, so this call changes
						// nothing.
						performOneTimeUpdateAfter();
					}

					// A pass without counted errors ends the retries; otherwise the next pass
					// resets the total and starts again from the stored version.
					if (_totalErrorCount <= 0) break;
				}

			}
		}

		/// <summary>Clean up resources.</summary>
		public void Dispose()
		{
			// Runs once per instance; later calls, including the one from the finalizer, do
			// nothing.
			if (!_disposed)
			{
				_disposed = true;
				// Stores the project settings, whose dynamic settings carry the DatabaseVersion
				// value written by the currentDatabaseVersion setter; steps that call Store
				// themselves, such as performUpdateToVersion90, store it earlier.
				_webProject.Settings.Store();

				if (_needDecInstanceCount)
				{
					_needDecInstanceCount = false;
					--_instanceCount;
				}
			}
		}

		private static int latestDatabaseVersion
		{
			// Highest step number. doUpgradeDatabase looks up step methods up to this value, so a
			// new step needs both a method named performUpdateToVersionNN and this number raised
			// to NN.
			get { return 126; }
		}

		private static int minimumAllowedDatabaseVersion
		{
			// Oldest stored version the chain can start from; the numbered steps begin one above
			// it, at 48.
			get { return 47; }
		}

		/// <summary>
		/// Returns true when the caller must rethrow. The failure is counted under the current
		/// stored version first; past four there it is passed on, otherwise it is also counted
		/// against the pass total through handleGlobalDBException, which can still ask for a
		/// rethrow.
		/// </summary>
		private bool handleLocalDBException(Exception dbx)
		{
			LogCentral.Current.LogError("Caught DbException while upgrading web project.", dbx);

			int errorCount;
			// TryGetValue leaves errorCount at 0 for a version without an entry, so the first
			// failure stores 1.
			_errorCounts.TryGetValue(currentDatabaseVersion, out errorCount);
			errorCount++;
			// Because the stored version does not move after the first failure in a pass, failures
			// in several later steps of that pass all add up under this one key.
			_errorCounts[currentDatabaseVersion] = errorCount;

			// Example: the fifth failure under version 61 gives 5 > 4 and is rethrown; the fourth
			// gives 4 > 4, false, and is still stepped over.
			if (errorCount > _MAX_ERROR_COUNT_PER_VERSION)
			{
				LogCentral.Current.LogError(string.Format(
					"Too ({0} of {1} allowed) often caught DbException for upgrading version {2} to {3}. Letting exception pass through now.",
					errorCount, _MAX_ERROR_COUNT_PER_VERSION, currentDatabaseVersion, currentDatabaseVersion + 1), dbx);
				return true;
			}

			// Only failures still within the per-version limit reach the total counter; one
			// rethrown above is not added to _totalErrorCount.
			if (handleGlobalDBException(dbx))
			{
				return true;
			}

			LogCentral.Current.LogError(string.Format(
				"Ignoring  DbException ({0} of {1} allowed times) for upgrading version {2} to {3}. ",
				errorCount, _MAX_ERROR_COUNT_PER_VERSION, currentDatabaseVersion, currentDatabaseVersion + 1), dbx);
			// false tells UpgradeDatabase to go on with the next step.
			return false;
		}

		/// <summary>
		/// Counts one error against the pass total and returns true once more than 20 have been
		/// counted, that is on the 21st. performOneTimeUpdateBefore uses it directly and
		/// handleLocalDBException through its own checks.
		/// </summary>
		private bool handleGlobalDBException(Exception dbx)
		{
			// The exception is logged here as well, so a failure that comes through
			// handleLocalDBException shows up at least twice in the log.
			LogCentral.Current.LogError("Caught DbException while upgrading web project.", dbx);

			_totalErrorCount++;
			if (_totalErrorCount > _MAX_TOTAL_ERROR_COUNT)
			{
				LogCentral.Current.LogError(string.Format(
					"Maximum total error count reached ({0} of {1} allowed) often caught while upgrading version {2} to {3}. Letting exception pass through now.",
					_totalErrorCount, _MAX_TOTAL_ERROR_COUNT, currentDatabaseVersion, currentDatabaseVersion + 1), dbx);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs a fixed set of steps out of numeric order, in exactly this order, before the
		/// numbered chain in every pass that needs an upgrade or is forced.
		/// </summary>
		private void performOneTimeUpdateBefore()
		{
			// A DbException from one of them skips the rest of the list for this pass. It counts
			// only toward the pass total, and the snapshot in UpgradeDatabase is taken afterwards,
			// so it never holds back the stored version.
			try
			{
				performUpdateToVersion112();
				performUpdateToVersion92();
				performUpdateToVersion85();
				performUpdateToVersion48();
				performUpdateToVersion55();
				performUpdateToVersion63();
			}
			catch (DbException ex)
			{
				// Below 21 counted errors the failure is swallowed after logging and the numbered
				// chain still runs.
				if (handleGlobalDBException(ex))
					throw;
			}
		}

		/// <summary>
		/// Has an empty body; UpgradeDatabase calls it after the numbered chain in the same passes
		/// that ran the steps before it.
		/// </summary>
		private static void performOneTimeUpdateAfter()
		{
		}

		private int currentDatabaseVersion
		{
			get
			{
				// Read afresh from the dynamic settings on every access, so a value written
				// through the setter is seen by the next read; 0 is the fallback handed to
				// ConvertHelper.
				int version = ConvertHelper.ToInt32(_webProject.Settings.DynamicSettings["DatabaseVersion"], 0);
				return version;
			}
			set
			{
				// The setter only writes into the dynamic settings and calls no Store itself;
				// storing happens in Dispose or in steps that store the settings.
				_webProject.Settings.DynamicSettings["DatabaseVersion"] = value;
			}
		}

		/// <summary>
		/// Walks step numbers 48 to 126 and invokes the first one above currentVersion; the
		/// upgraded flag makes the loop skip every later number. Returns that step's number, or 0
		/// when currentVersion is already 126 or above.
		/// </summary>
		private int doUpgradeDatabase(int currentVersion, int latestVersion)
		{
			bool upgraded = false;
			int lastVersion = 0;

			for (int version = minimumAllowedDatabaseVersion + 1; version <= latestDatabaseVersion; version++)
			{
				if (!upgraded && currentVersion < version)
				{
					// The 00 format pads to at least two digits; every number here is 48 or more,
					// so names run from performUpdateToVersion48 to performUpdateToVersion126.
					// Helpers with letter suffixes such as 51a are never reached this way and run
					// only when other steps call them.
					string methodName = string.Format("performUpdateToVersion{0:00}", version);

					// The data querier's cache is cleared before every step, so cached results
					// read before an earlier step changed tables or rows are not handed to this
					// one.
					_webProject.DataQuerier.CacheManager.InvalidateData();

					// NonPublic is needed because the steps are private. If no method has the
					// name, InvokeMember throws a MissingMethodException, which is no DbException
					// and ends the whole upgrade, so every number in the range needs a method,
					// even an empty one like performUpdateToVersion101.
					GetType().InvokeMember(
						methodName,
						BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod,
						null,
						this,
						new object[0]);

					upgraded = true;
					lastVersion = version;
				}
			}

			return lastVersion;
		}

		/// <summary>
		/// Accepts names with or without brackets: both "[AssetVersionView]" and "AssetVersionView"
		/// give DROP VIEW [AssetVersionView]. A DbException, as when the view is absent, is
		/// swallowed, so callers can drop before they create without checking first.
		/// </summary>
		private void safeDropView(string viewName)
		{
			try
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					string.Format("DROP VIEW [{0}]", viewName.Trim('[', ']')));
			}
			catch (DbException)
			{
			}
		}

		/// <summary>
		/// Runs TemplateProjectUpgradeConverter.ReplaceScriptSyntax over every string column of
		/// every table. It runs before the numbered chain in each pass and again as steps 73, 78,
		/// 81, 82 and 96, so the same text goes through the replacement many times; each table is
		/// written back in one Update, and only when some value changed.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion48()
		{
			string[] tableNames = _webProject.DataQuerier.GetTableNames(_webProject.ConnectionString);
			if (tableNames != null)
			{
				foreach (string tableName in tableNames)
				{
					// Each table gets its own updater, disposed before the next table is opened.
					using (IAdoNetUpdater updater = _webProject.DataQuerier.CreateUpdater())
					{
						updater.Open(string.Format("SELECT * FROM [{0}]", tableName));

						if (updater.Rows != null)
						{
							bool anyChanged = false;

							foreach (DataRow row in updater.Rows)
							{
								foreach (DataColumn column in updater.Table.Columns)
								{
									// Only string-typed columns are read; numbers, dates and other
									// types are left alone.
									if (column.DataType == typeof(string))
									{
										string oldValue;
										// The != below is plain string inequality, so a value that
										// ReplaceScriptSyntax returns unchanged causes no write.
										DBHelper.ReadField(out oldValue, row[column]);

										string newValue = TemplateProjectUpgradeConverter.ReplaceScriptSyntax(oldValue);
										if (newValue != oldValue)
										{
											row[column] = DBHelper.WriteField(newValue);
											anyChanged = true;
										}
									}
								}
							}

							if (anyChanged)
							{
								// Rows are only changed, never added, so no identity value is
								// fetched.
								updater.Update(IdentityControl.DontGetIdentity);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds ProjectFolderID and UserReadableName to render jobs and UserReadableName to publish
		/// jobs. The schema is read once per table; a null schema skips that table, and each column
		/// is added only when missing, so the step can run again.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion49()
		{
			DataColumnCollection columns = _webProject.DataQuerier.GetTableSchema(_webProject.ConnectionString, "RenderFileOperationJob");
			if (columns != null)
			{
				if (!columns.Contains("ProjectFolderID"))
				{
					// The $(text), $(memo) and $(true) tokens used in SQL throughout are handed
					// unchanged to the data querier; this class never replaces them itself.
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [RenderFileOperationJob] 
						ADD [ProjectFolderID] INTEGER");
				}
				if (!columns.Contains("UserReadableName"))
				{
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [RenderFileOperationJob] 
						ADD [UserReadableName] $(text)(255)");
				}
			}

			columns = _webProject.DataQuerier.GetTableSchema(_webProject.ConnectionString, "PublishFileOperationJob");
			if (columns != null && !columns.Contains("UserReadableName"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [PublishFileOperationJob] 
						ADD [UserReadableName] $(text)(255)");
			}
		}

		/// <summary>
		/// Moves form data from the separate Form table into new columns on Asset, then removes the
		/// Form table and the AssetFormView view. Every column is added only when missing, so a
		/// repeated run only copies again.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion50()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[FormActionUrl]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
						ADD [FormActionUrl] $(text)(255)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[FormSuccessUrl]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
						ADD [FormSuccessUrl] $(text)(255)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[FormErrorUrl]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
						ADD [FormErrorUrl] $(text)(255)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[FormEMail]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
						ADD [FormEMail] $(text)(255)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[FormSubject]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
						ADD [FormSubject] $(text)(255)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[FormFieldValues]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
						ADD [FormFieldValues] $(memo)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[FormGridTemplate]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
						ADD [FormGridTemplate] $(text)(255)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[FormSuccessUrlTarget]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
						ADD [FormSuccessUrlTarget] $(text)(255)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[FormErrorUrlTarget]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
						ADD [FormErrorUrlTarget] $(text)(255)");
			}

			// Also adds Asset.UICategoryName, one of the columns the asset version views select.
			performUpdateToVersion107();

			// Each Form row is copied into the Asset row with the same ID; a form whose ID matches
			// no asset is copied nowhere.
			if (_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "[Form]"))
			{
				DataTable forms = _webProject.DataQuerier.ExecuteTable(_webProject.ConnectionString, "SELECT * FROM [Form]");
				if (forms != null)
				{
					foreach (DataRow form in forms.Rows)
					{
						using (IAdoNetUpdater updater = _webProject.DataQuerier.CreateUpdater())
						{
							updater.Open(string.Format(
								@"SELECT TOP 1 * 
										FROM [Asset]
										WHERE [ID]={0}", form["ID"]));

							// HasRow is false when no asset carries the form's ID.
							if (updater.HasRow)
							{
								updater.Row["FormActionUrl"] = form["ActionUrl"];
								updater.Row["FormSuccessUrl"] = form["SuccessUrl"];
								updater.Row["FormErrorUrl"] = form["ErrorUrl"];
								updater.Row["FormEMail"] = form["EMail"];
								updater.Row["FormSubject"] = form["Subject"];
								updater.Row["FormFieldValues"] = form["FieldValues"];
								updater.Row["FormGridTemplate"] = form["GridTemplate"];
								updater.Row["FormSuccessUrlTarget"] = form["SuccessUrlTarget"];
								updater.Row["FormErrorUrlTarget"] = form["ErrorUrlTarget"];

								updater.Update(IdentityControl.DontGetIdentity);
							}
						}
					}
				}
			}

			// The table is dropped only after all copies; when a copy throws, Form still exists at
			// the next attempt, which copies onto the same assets again.
			if (_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "[Form]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "DROP TABLE [Form]");
			}

			// The view over the removed form data goes too; safeDropView tolerates its absence.
			safeDropView("[AssetFormView]");
		}

		/// <summary>
		/// Introduces versioning for assets: every asset without a version row gets version 1 built
		/// from its own content columns, both version pointers of the asset are set to that row,
		/// and the content columns are then dropped from Asset.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion51()
		{
			// OutputFileName, ConvertToPdf, the AssetVersion table and the Asset version columns
			// must exist before rows are written into them below.
			performUpdateToVersion59();
			performUpdateToVersion51a();

			// All assets are read into a DataTable first; each asset's version row is then written
			// through its own updater.
			DataTable assets = _webProject.DataQuerier.ExecuteTable(_webProject.ConnectionString, "SELECT * FROM [Asset]");
			if (assets != null)
			{
				foreach (DataRow asset in assets.Rows)
				{
					using (IAdoNetUpdater updater = _webProject.DataQuerier.CreateUpdater())
					{
						updater.Open(string.Format(
							@"SELECT TOP 1 * 
										FROM [AssetVersion]
										WHERE [VersionAssociatedID]={0}", asset["ID"]));

						// An asset that already has any version row is skipped, so a repeated run
						// adds nothing.
						if (!updater.HasRow)
						{
							DataRow version = updater.AddNewRow();

							version["Description"] = asset["Description"];
							version["Value"] = asset["Value"];
							version["Value2"] = asset["Value2"];
							version["IsDynamicallyLinked"] = asset["IsDynamicallyLinked"];
							version["SourceFolderAbsolute"] = asset["SourceFolderAbsolute"];
							version["Settings"] = asset["Settings"];
							version["DynamicSettings"] = asset["DynamicSettings"];

							// Every imported version is number 1, marked as modified and released
							// now by the user name admin with the resource comment.
							version["VersionNumber"] = DBHelper.WriteField(1);
							version["VersionAssociatedID"] = asset["ID"];
							version["VersionModifiedDate"] = DBHelper.WriteField(DateTime.Now);
							version["VersionModifiedUserName"] = DBHelper.WriteField("admin");
							version["VersionModifiedComment"] = DBHelper.WriteField(Resources.Str_WebProjectUpgradeConverter_AutomaticallyImported);
							version["VersionReleasedDate"] = DBHelper.WriteField(DateTime.Now);
							version["VersionReleasedUserName"] = DBHelper.WriteField("admin");
							version["VersionReleasedComment"] = DBHelper.WriteField(Resources.Str_WebProjectUpgradeConverter_AutomaticallyImported);

							int versionID = 0;
							// versionID receives the ID the updater reports for the new
							// AssetVersion row; both pointers below are set to it.
							updater.Update(ref versionID, "AssetVersion");

							// Both version pointers of the asset get the new row's ID and
							// WorkflowState is set to 3, all passed as parameters.
							_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
								@"UPDATE [Asset] 
									SET [VersionCurrentID]=@VersionID,
									[VersionLatestID]=@VersionID,
									[WorkflowState]=@WorkflowState
									WHERE [ID]=@ID",
								_webProject.DataQuerier.CreateParameterCollection(
									new DbParameter[]
										{
											_webProject.DataQuerier.CreateParameter("@VersionID", versionID),
											_webProject.DataQuerier.CreateParameter("@WorkflowState", 3),
											_webProject.DataQuerier.CreateParameter("@ID", asset["ID"])
										}));
						}
					}
				}
			}

			// The asset views are rebuilt before the content columns go; they read those values
			// from AssetVersion, not from Asset.
			performUpdateToVersion51b();

			// The content now lives in AssetVersion, so these columns are removed from Asset.
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Asset]", "[Description]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Asset]", "[Description]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Asset]", "[Value]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Asset]", "[Value2]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Asset]", "[Settings]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Asset]", "[DynamicSettings]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Asset]", "[IsDynamicallyLinked]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Asset]", "[SourceFolderAbsolute]");
		}

		/// <summary>
		/// Creates the AssetVersion table and adds the Asset columns that versioning needs, each
		/// only when missing; steps 51 and 51b call it.
		/// </summary>
		private void performUpdateToVersion51a()
		{
			if (!_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "AssetVersion"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE TABLE [AssetVersion] 
					(
						[ID] COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, 
						[UniqueStoreID] $(text)(50),
						
						[Description] $(memo),
						[Value] $(memo),
						[Value2] $(text)(50),
						[SourceFolderAbsolute] $(text),
						[DynamicSettings] $(memo),
						[Settings] $(memo),
						[IsDynamicallyLinked] BIT,

						[VersionNumber] INTEGER,
						[VersionAssociatedID] INTEGER,
						[VersionModifiedDate] DATETIME,
						[VersionModifiedUserName] $(text)(50),
						[VersionModifiedComment] $(text)(255),
						[VersionReleasedDate] DATETIME,
						[VersionReleasedUserName] $(text)(50),
						[VersionReleasedComment] $(text)(255)
					)");
			}

			// An AssetVersion table that already existed may lack IsDynamicallyLinked, so the
			// column is checked on its own.
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[AssetVersion]", "[IsDynamicallyLinked]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [AssetVersion] ADD [IsDynamicallyLinked] BIT");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[PrecalculatedRelativeOutputPath]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Asset] ADD [PrecalculatedRelativeOutputPath] $(text)(255)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[WorkflowState]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Asset] ADD [WorkflowState] INTEGER");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[VersionCurrentID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Asset] ADD [VersionCurrentID] INTEGER");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[VersionLatestID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Asset] ADD [VersionLatestID] INTEGER");
			}

			// performUpdateToVersion111 calls performUpdateToVersion51b when it has to add
			// Asset.UniqueID, and 51b calls this method again. The inner call ends because the
			// column exists by then: 51a, 111 adds UniqueID, 51b, 51a, 111 finds the column and
			// returns, then the views are built.
			performUpdateToVersion111();
		}

		/// <summary>
		/// Makes sure every Asset column the asset views select exists, then drops and recreates
		/// the four asset version views. Many later steps call it after changing Asset or
		/// AssetVersion so the views pick up the current columns.
		/// </summary>
		private void performUpdateToVersion51b()
		{
			performUpdateToVersion51a();
			performUpdateToVersion59();
			performUpdateToVersion66a();
			performUpdateToVersion107();

			// Each createView method drops its view before creating it, so this can run any number
			// of times.
			createView_AssetVersionCurrentView();
			createView_AssetVersionLatestView();
			createView_AssetVersionAllView();
			createView_AssetVersionView();
		}

		/// <summary>
		/// Merges the Article and Database tables into PageItem: new columns are added to PageItem,
		/// every article or database row is copied into the PageItem row with the same ID, and the
		/// old tables, their constraints and PageItemView are removed.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion52()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[Type]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [PageItem] ADD [Type] INTEGER");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[Style]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [PageItem] ADD [Style] $(text)(50)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[ItemTemplate]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [PageItem] ADD [ItemTemplate] $(text)(255)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[FieldValues]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [PageItem] ADD [FieldValues] $(memo)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[Excerpt]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [PageItem] ADD [Excerpt] $(memo)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[Index]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [PageItem] ADD [Index] $(memo)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[MetaInfo]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [PageItem] ADD [MetaInfo] $(text)(50)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[ImportSettings]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [PageItem] ADD [ImportSettings] $(memo)");
			}

			if (_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "[Article]"))
			{
				DataTable articles = _webProject.DataQuerier.ExecuteTable(_webProject.ConnectionString, "SELECT * FROM [Article]");
				if (articles != null)
				{
					foreach (DataRow article in articles.Rows)
					{
						using (IAdoNetUpdater updater = _webProject.DataQuerier.CreateUpdater())
						{
							updater.Open(string.Format(
								@"SELECT TOP 1 * 
									FROM [PageItem]
									WHERE [ID]={0}", article["ID"]));

							if (updater.HasRow)
							{
								// Articles become Type 0; they have no import settings, so that
								// column is set to null.
								updater.Row["Type"] = DBHelper.WriteField(0);
								updater.Row["Style"] = article["ArticleStyle"];
								updater.Row["ItemTemplate"] = article["ItemTemplate"];
								updater.Row["FieldValues"] = article["FieldValues"];
								updater.Row["Excerpt"] = article["Excerpt"];
								updater.Row["Index"] = article["Index"];
								updater.Row["MetaInfo"] = article["MetaInfo"];
								updater.Row["ImportSettings"] = DBNull.Value;

								updater.Update(IdentityControl.DontGetIdentity);
							}
						}
					}
				}
			}

			if (_webProject.DataQuerier.ContainsTable("[Database]"))
			{
				DataTable databases = _webProject.DataQuerier.ExecuteTable(_webProject.ConnectionString, "SELECT * FROM [Database]");
				if (databases != null)
				{
					foreach (DataRow database in databases.Rows)
					{
						using (IAdoNetUpdater updater = _webProject.DataQuerier.CreateUpdater())
						{
							updater.Open(string.Format(
								@"SELECT TOP 1 * 
									FROM [PageItem]
									WHERE [ID]={0}", database["ID"]));

							if (updater.HasRow)
							{
								// Database rows become Type 1 and get no item template and no
								// excerpt.
								updater.Row["Type"] = DBHelper.WriteField(1);
								updater.Row["Style"] = database["DatabaseStyle"];
								updater.Row["ItemTemplate"] = DBNull.Value;
								updater.Row["FieldValues"] = database["FieldValues"];
								updater.Row["Excerpt"] = DBNull.Value;
								updater.Row["Index"] = database["Index"];
								updater.Row["MetaInfo"] = database["MetaInfo"];
								updater.Row["ImportSettings"] = database["ImportSettings"];

								updater.Update(IdentityControl.DontGetIdentity);
							}
						}
					}
				}
			}

			// Constraints linking Attribute, Article and Database are dropped before the old
			// tables themselves.
			_webProject.DataQuerier.DropConstraint("[Attribute]", "[ArticleAttribute]");
			_webProject.DataQuerier.DropConstraint("[Article]", "[PageItemArticle]");
			_webProject.DataQuerier.DropConstraint("[Database]", "[PageItemDatabase]");

			// PageItemView is removed here and not created again by this step.
			safeDropView("[PageItemView]");

			if (_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "[Article]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "DROP TABLE [Article]");
			}
			if (_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "[Database]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "DROP TABLE [Database]");
			}
		}

		/// <summary>
		/// Introduces versioning for page items the way performUpdateToVersion51 does for assets:
		/// the PageItemVersion table, version pointers on PageItem, a version 1 row per page item
		/// built from Name, FieldValues, Excerpt and Index, and then those columns leave PageItem.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion53()
		{
			if (!_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "PageItemVersion"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE TABLE [PageItemVersion] 
					(
						[ID] COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, 
						[UniqueStoreID] $(text)(50),
						
						[Name] $(memo),
						[FieldValues] $(memo),
						[Excerpt] $(memo),
						[Index] $(memo),

						[VersionNumber] INTEGER,
						[VersionAssociatedID] INTEGER,
						[VersionModifiedDate] DATETIME,
						[VersionModifiedUserName] $(text)(50),
						[VersionModifiedComment] $(text)(255),
						[VersionReleasedDate] DATETIME,
						[VersionReleasedUserName] $(text)(50),
						[VersionReleasedComment] $(text)(255)
					)");
			}

			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[VersionCurrentID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [PageItem] ADD [VersionCurrentID] INTEGER");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[VersionLatestID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [PageItem] ADD [VersionLatestID] INTEGER");
			}

			DataTable pageItems = _webProject.DataQuerier.ExecuteTable(_webProject.ConnectionString, "SELECT * FROM [PageItem]");
			if (pageItems != null)
			{
				foreach (DataRow pageItem in pageItems.Rows)
				{
					using (IAdoNetUpdater updater = _webProject.DataQuerier.CreateUpdater())
					{
						updater.Open(string.Format(
							@"SELECT TOP 1 * 
							FROM [PageItemVersion]
							WHERE [VersionAssociatedID]={0}", pageItem["ID"]));

						// A page item that already has a version row is skipped, so a repeated run
						// adds nothing.
						if (!updater.HasRow)
						{
							DataRow version = updater.AddNewRow();

							version["Name"] = pageItem["Name"];
							version["FieldValues"] = pageItem["FieldValues"];
							version["Excerpt"] = pageItem["Excerpt"];
							version["Index"] = pageItem["Index"];

							version["VersionNumber"] = DBHelper.WriteField(1);
							version["VersionAssociatedID"] = pageItem["ID"];
							version["VersionModifiedDate"] = DBHelper.WriteField(DateTime.Now);
							version["VersionModifiedUserName"] = DBHelper.WriteField("admin");
							version["VersionModifiedComment"] = DBHelper.WriteField(Resources.Str_WebProjectUpgradeConverter_AutomaticallyImported);
							version["VersionReleasedDate"] = DBHelper.WriteField(DateTime.Now);
							version["VersionReleasedUserName"] = DBHelper.WriteField("admin");
							version["VersionReleasedComment"] = DBHelper.WriteField(Resources.Str_WebProjectUpgradeConverter_AutomaticallyImported);

							int versionID = 0;
							updater.Update(ref versionID, "PageItemVersion");

							// Both version pointers of the page item get the new row's ID and
							// WorkflowState is set to 3.
							_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
								@"UPDATE [PageItem] 
									SET [VersionCurrentID]=@VersionID,
									[VersionLatestID]=@VersionID,
									[WorkflowState]=@WorkflowState
									WHERE [ID]=@ID",
								_webProject.DataQuerier.CreateParameterCollection(
									new DbParameter[]
										{
											_webProject.DataQuerier.CreateParameter("@VersionID", versionID),
											_webProject.DataQuerier.CreateParameter("@WorkflowState", 3),
											_webProject.DataQuerier.CreateParameter("@ID", pageItem["ID"])
										}));
						}
					}
				}
			}

			// The page item views are rebuilt before the columns go; they read these values from
			// PageItemVersion.
			performUpdateToVersion53a();

			// The content columns moved into PageItemVersion are removed from PageItem.
			_webProject.DataQuerier.DropTableColumn("[PageItem]", "[Name]");
			_webProject.DataQuerier.DropTableColumn("[PageItem]", "[FieldValues]");
			_webProject.DataQuerier.DropTableColumn("[PageItem]", "[Excerpt]");
			_webProject.DataQuerier.DropTableColumn("[PageItem]", "[Index]");
		}

		/// <summary>
		/// Ensures the PageItem workflow columns (through 66a) and PageItemVersion.RssFlag (through
		/// 119) exist, then recreates the four page item views that select them. 119 calls back
		/// here only when it has just added RssFlag, so the recursion stops after one level.
		/// </summary>
		private void performUpdateToVersion53a()
		{
			performUpdateToVersion66a();
			performUpdateToVersion119();

			createView_PageItemVersionCurrentView();
			createView_PageItemVersionLatestView();
			createView_PageItemVersionAllView();
			createView_PageItemVersionView();
		}

		/// <summary>
		/// Moves the attribute link from ArticleID to PageItemID: the new column gets the old
		/// values and the indexes are rebuilt on it. Everything but the column add runs only while
		/// ArticleID exists, so a repeated run changes nothing.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion54()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Attribute]", "[PageItemID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Attribute] ADD [PageItemID] INTEGER");
			}

			if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Attribute]", "[ArticleID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "UPDATE [Attribute] SET [PageItemID]=[ArticleID]");

				// The old indexes, including any PageItemID index, are dropped first so the CREATE
				// statements below meet no existing name.
				_webProject.DataQuerier.DropIndex(_webProject.ConnectionString, "[Attribute]", "[ArticleID]");
				_webProject.DataQuerier.DropIndex(_webProject.ConnectionString, "[Attribute]", "[Name]");
				_webProject.DataQuerier.DropIndex(_webProject.ConnectionString, "[Attribute]", "[PageItemID]");

				// The first index allows each PageItemID value only once; the second makes Name
				// unique for each combination of page item and page.
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE UNIQUE INDEX [PageItemID]
					ON [Attribute] ([PageItemID])");
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE UNIQUE INDEX [Name]
					ON [Attribute] ([Name], [PageItemID], [PageID])");

				_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Attribute]", "[ArticleID]");
			}
		}

		/// <summary>
		/// Replaces per-user role flags with user groups: creates UserGroup and UserMembership,
		/// gives User and Permission counter IDs, creates one group per role, turns the
		/// Administrator, Webmaster and Editor flags into memberships, maps permissions from user
		/// names to group IDs, then drops the old columns and adds foreign keys. It also runs
		/// before the numbered chain.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion55()
		{
			if (!_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "UserGroup"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE TABLE [UserGroup] 
					(
						[ID] COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, 
						[UniqueStoreID] $(text)(50),
						
						[Name] $(text)(100),
						[Role] INTEGER,
						[Description] $(memo),
						[ADID] $(text)(255),
						[CategoryName] $(text)(255),
						[Active] BIT
					)");
			}
			// Tables that existed already may lack some columns, so each is checked separately.
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "UserGroup", "UniqueStoreID"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [UserGroup] ADD [UniqueStoreID] $(text)(250)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "UserGroup", "Name"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [UserGroup] ADD [Name] $(text)(100)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "UserGroup", "Role"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [UserGroup] ADD [Role] INTEGER");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "UserGroup", "Active"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [UserGroup] ADD [Active] BIT");
			}

			if (!_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "UserMembership"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE TABLE [UserMembership] 
					(
						[ID] COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, 
						[UniqueStoreID] $(text)(50),
						
						[UserID] INTEGER,
						[UserGroupID] INTEGER
					)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "UserMembership", "UniqueStoreID"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [UserMembership] ADD [UniqueStoreID] $(text)(250)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "UserMembership", "UserID"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [UserMembership] ADD [UserID] INTEGER");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "UserMembership", "UserGroupID"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [UserMembership] ADD [UserGroupID] INTEGER");
			}

			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[SamName]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [User] ADD [SamName] $(text)(100)");
			}

			// An existing User.Name marks the old user schema: SamName is filled from Name where
			// it is null or empty, and the Permission constraints are dropped before User's key
			// changes.
			if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[Name]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"UPDATE [User] 
						SET [SamName]=[Name] 
						WHERE [SamName] IS NULL OR [SamName]=''");

				_webProject.DataQuerier.DropAllTableConstraints(_webProject.ConnectionString, "[Permission]");

				// When User has no ID yet, its old primary key index goes first so the ID added
				// below can become the primary key.
				if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[ID]"))
				{
					_webProject.DataQuerier.DropIndex(_webProject.ConnectionString, "[User]", "[PrimaryKey]");
				}
			}

			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[ID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [User] ADD [ID] COUNTER CONSTRAINT PrimaryKey PRIMARY KEY");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[DomainName]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [User] ADD [DomainName] $(text)(100)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[EMail]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [User] ADD [EMail] $(text)(250)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[IsActiveDirectoryUser]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [User] ADD [IsActiveDirectoryUser] BIT");
			}

			// Adds Description, ADID and CategoryName to User and UserGroup.
			performUpdateToVersion94();

			// checkGetUserGroup returns the existing group for each role or creates it, so
			// repeated runs reuse the same three groups.
			int administratorGroupID = checkGetUserGroup(UserRole.Administrator);
			int webmasterGroupID = checkGetUserGroup(UserRole.Webmaster);
			int editorGroupID = checkGetUserGroup(UserRole.Editor);

			// Each insert adds every user with the flag set to the role's group, skipping users
			// already in that group, so a repeated run adds no duplicates. One GUID is formatted
			// into the statement, so all rows it inserts get that same UniqueStoreID.
			if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[Administrator]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					string.Format(
						@"INSERT INTO [UserMembership] 
						([UserID], [UserGroupID], [UniqueStoreID])

						SELECT [User].[ID], {0}, '{1}' 
						FROM [User] 
						WHERE [User].[Administrator]=$(true) AND [User].[ID] NOT IN
						(SELECT [UserMembership].[UserID] FROM [UserMembership] WHERE [UserMembership].[UserGroupID]={0})",
						administratorGroupID, Guid.NewGuid()));
			}
			if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[Webmaster]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					string.Format(
						@"INSERT INTO [UserMembership] 
							([UserID], [UserGroupID], [UniqueStoreID])

							SELECT [User].[ID], {0}, '{1}' 
							FROM [User] 
							WHERE [User].[Webmaster]=$(true) AND [User].[ID] NOT IN
							(SELECT [UserMembership].[UserID] FROM [UserMembership] WHERE [UserMembership].[UserGroupID]={0})",
						webmasterGroupID, Guid.NewGuid()));
			}
			if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[Editor]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					string.Format(
						@"INSERT INTO [UserMembership] 
						([UserID], [UserGroupID], [UniqueStoreID])

						SELECT [User].[ID], {0}, '{1}' 
						FROM [User] 
						WHERE [User].[Editor]=$(true) AND [User].[ID] NOT IN
						(SELECT [UserMembership].[UserID] FROM [UserMembership] WHERE [UserMembership].[UserGroupID]={0})",
						editorGroupID, Guid.NewGuid()));
			}

			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[UserGroupID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Permission] ADD [UserGroupID] INTEGER");
			}
			// Permission gets a counter ID as primary key once its old primary key index is
			// dropped.
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[ID]"))
			{
				_webProject.DataQuerier.DropIndex(_webProject.ConnectionString, "[Permission]", "[PrimaryKey]");
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Permission] ADD [ID] COUNTER CONSTRAINT PrimaryKey PRIMARY KEY");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[P_Read]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Permission] ADD [P_Read] BIT");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[P_Audience]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Permission] ADD [P_Audience] BIT");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[P_Release]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Permission] ADD [P_Release] BIT");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[P_EditPage]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Permission] ADD [P_EditPage] BIT");
			}
			// The old permission columns are copied into their P_ counterparts and then dropped,
			// each pair only while the old column exists.
			if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[EditPage]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "UPDATE [Permission] SET [P_EditPage]=[EditPage]");
				_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Permission]", "[EditPage]");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[P_EditPageItem]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Permission] ADD [P_EditPageItem] BIT");
			}
			if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[EditPageItem]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "UPDATE [Permission] SET [P_EditPageItem]=[EditPageItem]");
				_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Permission]", "[EditPageItem]");
			}

			// Each permission row's UserName is looked up as a User.SamName and replaced by the ID
			// of a group that user belongs to; the whole table is written back in one Update and
			// UserName is then dropped.
			if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[UserName]"))
			{
				using (IAdoNetUpdater updater = _webProject.DataQuerier.CreateUpdater())
				{
					updater.Open(
						@"SELECT *
					FROM [Permission]");

					if (updater.HasRow)
					{
						foreach (DataRow row in updater.Rows)
						{
							string userName;
							DBHelper.ReadField(out userName, row["UserName"]);

							// Single quotes in the name are doubled so it stays one SQL string
							// literal; a null name is searched as the empty string.
							int userGroupID = Convert.ToInt32(_webProject.DataQuerier.ExecuteValue(_webProject.ConnectionString,
								string.Format(
									@"SELECT [UserGroup].[ID] 
								FROM [UserGroup] 
								WHERE [UserGroup].[ID] IN
								(
									SELECT [UserMembership].[UserGroupID]
									FROM [UserMembership]
									WHERE [UserMembership].[UserID] IN
									(
										SELECT [User].[ID]
										FROM [User]
										WHERE [User].[SamName]='{0}'
									)
								)",
									(userName ?? string.Empty).Replace("'", "''"))));

							row["UserGroupID"] = userGroupID;
						}

						updater.Update(IdentityControl.DontGetIdentity);
					}
				}

				_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Permission]", "[UserName]");
			}

			// The role flag columns go only after their values have become memberships above.
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[User]", "[Administrator]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[User]", "[Webmaster]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[User]", "[Editor]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[User]", "[EditorInChief]");

			// Foreign keys are added after all UserGroupID values are filled, and only when the
			// constraint is not there yet.
			if (!_webProject.DataQuerier.ContainsConstraint(_webProject.ConnectionString, "[UserMemberShip]", "[UserGroupUserMembership]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [UserMemberShip] 
						ADD CONSTRAINT [UserGroupUserMembership] 
						FOREIGN KEY ([UserGroupID]) 
						REFERENCES [UserGroup] ([ID]) ");
			}
			if (!_webProject.DataQuerier.ContainsConstraint(_webProject.ConnectionString, "[Permission]", "[PermissionUserGroup]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Permission] 
						ADD CONSTRAINT [PermissionUserGroup] 
						FOREIGN KEY ([UserGroupID]) 
						REFERENCES [UserGroup] ([ID]) ");
			}
		}

		/// <summary>
		/// Drops Page.WorkflowState, then adds the page and category workflow columns of
		/// performUpdateToVersion85.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion56()
		{
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Page]", "[WorkflowState]");
			performUpdateToVersion85();
		}

		/// <summary>
		/// Adds ProjectFolderID to publish jobs when missing.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion57()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PublishFileOperationJob]", "[ProjectFolderID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [PublishFileOperationJob] 
					ADD [ProjectFolderID] INTEGER");
			}
		}

		/// <summary>
		/// Gives Settings a counter ID as primary key after dropping its old primary key index;
		/// once ID exists nothing happens.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion58()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Settings]", "[ID]"))
			{
				_webProject.DataQuerier.DropIndex(_webProject.ConnectionString, "[Settings]", "[PrimaryKey]");
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Settings] ADD [ID] COUNTER CONSTRAINT PrimaryKey PRIMARY KEY");
			}
		}

		/// <summary>
		/// Adds OutputFileName and ConvertToPdf to Asset when missing; steps call it before
		/// rebuilding the asset views because the views select both columns.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion59()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[OutputFileName]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
					ADD [OutputFileName] $(text)(255)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[ConvertToPdf]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
					ADD [ConvertToPdf] BIT");
			}
		}

		/// <summary>
		/// Adds expiry date, two responsible user names and remarks to Page, and creates
		/// PageIndexKeyword with a primary index over keyword and page ID.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion60()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Page]", "[ExpirationDate]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Page] 
					ADD [ExpirationDate] DATETIME");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Page]", "[ResponsibleUserSamName]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Page] 
					ADD [ResponsibleUserSamName] $(text)(100)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Page]", "[ResponsibleUserSamName2]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Page] 
					ADD [ResponsibleUserSamName2] $(text)(100)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Page]", "[Remarks]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Page] 
					ADD [Remarks] $(memo)");
			}
			if (!_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "[PageIndexKeyword]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE TABLE [PageIndexKeyword] 
					(
						[IndexKeyword] $(text)(255), 
						[PageID] INTEGER
					)");
				// The primary index is created only together with the table, so a table that
				// exists without it stays as it is.
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE INDEX [PrimaryKey] 
					ON [PageIndexKeyword]  ([IndexKeyword], [PageID]) 
					WITH PRIMARY");
			}
		}

		/// <summary>
		/// Creates the ChangeLog table when missing.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion61()
		{
			if (!_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "[ChangeLog]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE TABLE [ChangeLog] 
					(
						[ID] COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, 
						[DateOfOperation] DATETIME,
						[UserSamName] $(text)(100),
						[OperationType] $(text)(50),
						[TableID] INTEGER,
						[TableName] $(text)(200)
					)");
			}
		}

		/// <summary>
		/// Adds ConvertToPdf to render jobs when missing.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion62()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[RenderFileOperationJob]", "[ConvertToPdf]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [RenderFileOperationJob] 
					ADD [ConvertToPdf] BIT");
			}
		}

		/// <summary>
		/// Adds ImportSourceGuid to User and UserGroup; it also runs before the numbered chain.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion63()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[ImportSourceGuid]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [User] 
					ADD [ImportSourceGuid] $(text)(255)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[UserGroup]", "[ImportSourceGuid]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [UserGroup] 
					ADD [ImportSourceGuid] $(text)(255)");
			}
		}

		/// <summary>
		/// Makes sure asset columns, views and file categories are in place through steps 59, 51b,
		/// 80 and 91, then stores every file and image asset at its latest version again.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion64()
		{
			performUpdateToVersion59();
			performUpdateToVersion51b();
			performUpdateToVersion80();
			performUpdateToVersion91();

			// Each asset is written back through its own Store call, one after another.
			WebFileAssetCollection fileAssets = _webProject.AssetManager.GetAllFileAssets(VersioningVersion.Latest);
			foreach (WebFileAsset fileAsset in fileAssets)
			{
				fileAsset.Store();
			}

			WebImageAssetCollection imageAssets = _webProject.AssetManager.GetAllImageAssets(VersioningVersion.Latest);
			foreach (WebImageAsset imageAsset in imageAssets)
			{
				imageAsset.Store();
			}
		}

		/// <summary>
		/// Creates the workflow history and workflow stack tables when missing.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion65()
		{
			if (!_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "[WorkflowHistoryItem]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE TABLE [WorkflowHistoryItem] 
					(
						[ID] COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, 
						[Date] DATETIME,
						[Comment] $(memo),
						[UserSamNameComesFrom] $(text)(100),
						[UserSamNameGoesTo] $(text)(100),
						[UserGroupIDComesFrom] INTEGER,
						[UserGroupIDGoesTo] INTEGER,
						[StateComesFrom] $(text)(100),
						[StateGoesTo] $(text)(100),
						[TableID] INTEGER,
						[TableName] $(text)(200)
					)");
			}
			if (!_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "[WorkflowStackItem]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE TABLE [WorkflowStackItem] 
					(
						[ID] COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, 
						[WorkflowHistoryItemID] INTEGER,
						[Position] INTEGER
					)");
			}
		}

		/// <summary>
		/// Rebuilds the asset and page item views and adds the 66a columns; since 51b and 53a
		/// already call 66a before building views, the last call only repeats its existence checks.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion66()
		{
			performUpdateToVersion51b();
			performUpdateToVersion53a();
			performUpdateToVersion66a();
		}

		/// <summary>
		/// Adds workflow pointer columns, DateCreated and Attributes to Asset and the workflow
		/// pointers to PageItem, then drops PageItem.CurrentEditor. It runs before every view
		/// rebuild because the views select these columns.
		/// </summary>
		private void performUpdateToVersion66a()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[TopWorkflowStackItemID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
					ADD [TopWorkflowStackItemID] INTEGER");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[TopWorkflowHistoryItemID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
					ADD [TopWorkflowHistoryItemID] INTEGER");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[DateCreated]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
					ADD [DateCreated] DATETIME");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[Attributes]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
					ADD [Attributes] $(memo)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[TopWorkflowStackItemID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [PageItem] 
					ADD [TopWorkflowStackItemID] INTEGER");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[TopWorkflowHistoryItemID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [PageItem] 
					ADD [TopWorkflowHistoryItemID] INTEGER");
			}

			// Runs on every call, also when the column is already gone.
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[PageItem]", "[CurrentEditor]");
		}

		/// <summary>
		/// Adds Comment to WorkflowHistoryItem for tables created without it.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion67()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[WorkflowHistoryItem]", "[Comment]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [WorkflowHistoryItem] 
					ADD [Comment] $(memo)");
			}
		}

		/// <summary>
		/// Adds five custom permission flags and P_AddSubPages, each when missing; step 115 runs it
		/// again.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion68()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[P_Custom1]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Permission] ADD [P_Custom1] BIT");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[P_Custom2]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Permission] ADD [P_Custom2] BIT");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[P_Custom3]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Permission] ADD [P_Custom3] BIT");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[P_Custom4]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Permission] ADD [P_Custom4] BIT");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[P_Custom5]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Permission] ADD [P_Custom5] BIT");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[P_AddSubPages]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Permission] ADD [P_AddSubPages] BIT");
			}
		}

		/// <summary>
		/// Drops and recreates DependencyDirtyReason without checking first, so any rows in it are
		/// discarded.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion69()
		{
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "DROP TABLE [DependencyDirtyReason]");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"CREATE TABLE [DependencyDirtyReason] 
				(
					[ID] COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, 
					[Reason] $(memo),
					[Date] DATETIME,
					[LoggedInUserName] $(text)(255),
					[WindowsUserName] $(text)(255),
					[WindowsMachineName] $(text)(255),
					[Type] INTEGER,
					[PageName] $(text)(255)
				)");
		}

		/// <summary>
		/// Recreates DependencyDirtyReason once more, now with a PageID column; rows written since
		/// step 69 are discarded again.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion70()
		{
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "DROP TABLE [DependencyDirtyReason]");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"CREATE TABLE [DependencyDirtyReason] 
				(
					[ID] COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, 
					[PageID] INTEGER,
					[Reason] $(memo),
					[Date] DATETIME,
					[LoggedInUserName] $(text)(255),
					[WindowsUserName] $(text)(255),
					[WindowsMachineName] $(text)(255),
					[Type] INTEGER,
					[PageName] $(text)(255)
				)");
		}

		/// <summary>
		/// Adds User.Name when missing; steps 74, 100, 103 and 110 repeat it.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion71()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[Name]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [User] ADD [Name] $(text)(255)");
			}
		}

		/// <summary>
		/// Adds UserDefinedInfo to both workflow tables when missing.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion72()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[WorkflowHistoryItem]", "[UserDefinedInfo]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [WorkflowHistoryItem] 
					ADD [UserDefinedInfo] $(text)(255)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[WorkflowStackItem]", "[UserDefinedInfo]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [WorkflowStackItem] 
					ADD [UserDefinedInfo] $(text)(255)");
			}
		}

		/// <summary>
		/// Repeats the script syntax rewrite of step 48 over all tables.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion73()
		{
			performUpdateToVersion48();
		}

		/// <summary>
		/// Repeats the User.Name check of step 71.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion74()
		{
			performUpdateToVersion71();
		}

		/// <summary>
		/// Converts form asset list fields in the ArticleStyle field definitions to the
		/// form-asset-select type, writing the table back only when a row changed.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion75()
		{
			using (IAdoNetUpdater updater = _webProject.DataQuerier.CreateUpdater())
			{
				updater.Open(
					@"SELECT  * 
				FROM [ArticleStyle]");

				bool anyChanged = false;

				foreach (DataRow row in updater.Rows)
				{
					string fieldDefs;
					DBHelper.ReadField(out fieldDefs, row["FieldDefs"]);

					// Both texts must be present. Example: type="list" subtype="list-formasset"
					// becomes type="form-asset-select" followed by the space that stood before
					// subtype, since only the attribute text itself is removed.
					if (!string.IsNullOrEmpty(fieldDefs) &&
						fieldDefs.Contains("type=\"list\"") &&
						fieldDefs.Contains("subtype=\"list-formasset\""))
					{
						fieldDefs = fieldDefs.Replace("type=\"list\"", "type=\"form-asset-select\"");
						fieldDefs = fieldDefs.Replace("subtype=\"list-formasset\"", string.Empty);

						row["FieldDefs"] = DBHelper.WriteField(fieldDefs);
						anyChanged = true;
					}
				}

				if (anyChanged)
				{
					updater.Update(IdentityControl.DontGetIdentity);
				}
			}
		}

		/// <summary>
		/// Drops the change date and last editor columns from PageItem and the change date from
		/// Asset.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion76()
		{
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[PageItem]", "[DateChanged]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[PageItem]", "[LastEditor]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[Asset]", "[DateChanged]");
		}

		/// <summary>
		/// Rebuilds the asset and page item views; steps 87 and 88 reuse it.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion77()
		{
			performUpdateToVersion51b();
			performUpdateToVersion53a();
		}

		/// <summary>
		/// Repeats the script syntax rewrite of step 48.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion78()
		{
			performUpdateToVersion48();
		}

		/// <summary>
		/// Turns the version comment columns into memo columns by dropping and adding them again,
		/// so existing comment text is not carried over; the views are rebuilt afterwards because
		/// they select these columns.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion79()
		{
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[AssetVersion]", "[VersionModifiedComment]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[AssetVersion]", "[VersionReleasedComment]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[PageItemVersion]", "[VersionModifiedComment]");
			_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[PageItemVersion]", "[VersionReleasedComment]");

			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"ALTER TABLE [AssetVersion] 
				ADD [VersionModifiedComment] $(memo)");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"ALTER TABLE [AssetVersion] 
				ADD [VersionReleasedComment] $(memo)");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"ALTER TABLE [PageItemVersion] 
				ADD [VersionModifiedComment] $(memo)");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"ALTER TABLE [PageItemVersion] 
				ADD [VersionReleasedComment] $(memo)");

			// The views are recreated after the columns were added back.
			performUpdateToVersion51b();
			performUpdateToVersion53a();
		}

		/// <summary>
		/// Adds VersioningVersion to render jobs when missing.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion80()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[RenderFileOperationJob]", "[VersioningVersion]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [RenderFileOperationJob] 
					ADD [VersioningVersion] INTEGER");
			}
		}

		/// <summary>
		/// Repeats the script syntax rewrite of step 48.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion81()
		{
			performUpdateToVersion48();
		}

		/// <summary>
		/// Repeats the script syntax rewrite of step 48.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion82()
		{
			performUpdateToVersion48();
		}

		/// <summary>
		/// Drops DynSettings from Page and AutoImport and ImportExportValues from PageItem, each
		/// only when present.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion83()
		{
			if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Page]", "[DynSettings]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Page] 
					DROP COLUMN [DynSettings]");
			}
			if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[AutoImport]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [PageItem] 
					DROP COLUMN [AutoImport]");
			}
			if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[ImportExportValues]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [PageItem] 
					DROP COLUMN [ImportExportValues]");
			}
		}

		/// <summary>
		/// Rebuilds the asset and page item views.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion84()
		{
			performUpdateToVersion51b();
			performUpdateToVersion53a();
		}

		/// <summary>
		/// Adds workflow instance IDs and disabled flags to Page and AssetCategory, plus
		/// DynamicSettings and ParentID to AssetCategory. It runs before the numbered chain and
		/// from steps 56 and 104.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion85()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Page]", "[WorkflowInstanceUniqueID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Page] 
					ADD [WorkflowInstanceUniqueID] $(text)(100)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Page]", "[WorkflowDisabled]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Page] 
					ADD [WorkflowDisabled] BIT");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[AssetCategory]", "[WorkflowInstanceUniqueID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [AssetCategory] 
					ADD [WorkflowInstanceUniqueID] $(text)(100)");
			}

			// AssetCategory.DynamicSettings is added between the other category columns.
			performUpdateToVersion105();

			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[AssetCategory]", "[ParentID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [AssetCategory] 
					ADD [ParentID] INTEGER");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[AssetCategory]", "[WorkflowDisabled]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [AssetCategory] 
					ADD [WorkflowDisabled] BIT");
			}
		}

		/// <summary>
		/// Creates a file asset category for the media files folder and for every folder below it,
		/// so the categories mirror the folder tree.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion86()
		{
			doperformUpdateToVersion86(new DirectoryInfo(_webProject.MediaFilesFolder), null, true);
		}

		/// <summary>
		/// Assigns every file asset a category from its SourceFolderRelative column and then drops
		/// that column.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion87()
		{
			// Step 86 first creates the folder categories; the media folder's category is created
			// without a parent, so it can be the root category used below.
			performUpdateToVersion86();
			performUpdateToVersion77();

			// Workflow is switched off while assets are stored and switched back in finally, even
			// when a store throws.
			bool wasWorkflowEnabled = _webProject.Settings.IsWorkflowEnabled;
			_webProject.Settings.IsWorkflowEnabled = false;
			try
			{
				if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[SourceFolderRelative]"))
				{
					WebFileAssetCollection fileAssets = _webProject.AssetManager.GetAllFileAssets(VersioningVersion.Latest);

					foreach (WebFileAsset fileAsset in fileAssets)
					{
						// The value comes straight from the Asset column by SQL, with cache
						// information naming the Asset table.
						string sourceFolderRelative = ConvertHelper.ToString(
							_webProject.DataQuerier.ExecuteValue(_webProject.ConnectionString,
								string.Format(
									@"SELECT [SourceFolderRelative]
							FROM [Asset]
							WHERE [ID]={0}", fileAsset.ID),
								new DataCacheInformation(new string[] { "Asset" })));

						WebAssetCategory category;
						// An empty folder path puts the asset into the first root file category; a
						// path without a matching category leaves the asset as it was.
						if (string.IsNullOrEmpty(sourceFolderRelative))
						{
							category = _webProject.AssetManager.GetRootAssetCategories(AssetType.File)[0];
						}
						else
						{
							category = _webProject.AssetManager.GetFileAssetCategoryBySourceFolderRelative(sourceFolderRelative);
						}

						if (category != null)
						{
							fileAsset.Category = category;
							fileAsset.Store();
						}
					}

					// The column is dropped only after every asset has been stored.
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [Asset] 
						DROP COLUMN [SourceFolderRelative]");
				}
			}
			finally
			{
				_webProject.Settings.IsWorkflowEnabled = wasWorkflowEnabled;
			}

			// The views are rebuilt again after the column is gone.
			performUpdateToVersion77();
		}

		/// <summary>
		/// Rebuilds the asset and page item views.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion88()
		{
			performUpdateToVersion77();
		}

		/// <summary>
		/// Adds WorkflowClassID and WorkflowInstanceID to WorkflowHistoryItem when missing.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion89()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[WorkflowHistoryItem]", "[WorkflowClassID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [WorkflowHistoryItem] 
					ADD [WorkflowClassID] $(text)(100)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[WorkflowHistoryItem]", "[WorkflowInstanceID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [WorkflowHistoryItem] 
					ADD [WorkflowInstanceID] $(text)(100)");
			}
		}

		/// <summary>
		/// Clears the WorkflowDefinitionCustomPagePermissions setting and stores the settings at
		/// once, which also stores the DatabaseVersion reached so far.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion90()
		{
			_webProject.Settings.DynamicSettings["WorkflowDefinitionCustomPagePermissions"] = null;
			_webProject.Settings.Store();
		}

		/// <summary>
		/// Runs step 87 first, then moves every file asset still without a category into the first
		/// root file category, with workflow switched off as in 87.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion91()
		{
			performUpdateToVersion87();

			// The workflow setting is restored in finally whatever happens to the moves.
			bool wasWorkflowEnabled = _webProject.Settings.IsWorkflowEnabled;
			_webProject.Settings.IsWorkflowEnabled = false;
			try
			{
				WebFileAssetCollection fileAssets = _webProject.AssetManager.GetAllFileAssets(VersioningVersion.Latest);
				WebAssetCategoryCollection rootCategories = _webProject.AssetManager.GetRootAssetCategories(AssetType.File);

				foreach (WebFileAsset fileAsset in fileAssets)
				{
					if (fileAsset.Category == null)
					{
						fileAsset.PerformFileOperation_MoveFromCurrentFolderToOtherFolder(rootCategories[0]);
						fileAsset.Store();
					}
				}
			}
			finally
			{
				_webProject.Settings.IsWorkflowEnabled = wasWorkflowEnabled;
			}
		}

		/// <summary>
		/// Adds the user group columns to WorkflowHistoryItem only when that table exists; it runs
		/// before the numbered chain, when the table may not have been created yet.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion92()
		{
			if (_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "[WorkflowHistoryItem]"))
			{
				if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[WorkflowHistoryItem]", "[UserGroupIDComesFrom]"))
				{
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [WorkflowHistoryItem] 
						ADD [UserGroupIDComesFrom] INTEGER");
				}
				if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[WorkflowHistoryItem]", "[UserGroupIDGoesTo]"))
				{
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [WorkflowHistoryItem] 
						ADD [UserGroupIDGoesTo] INTEGER");
				}
			}
		}

		/// <summary>
		/// Adds the 66a columns and rebuilds the asset and page item views.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion93()
		{
			performUpdateToVersion66a();
			performUpdateToVersion51b();
			performUpdateToVersion53a();
		}

		/// <summary>
		/// Adds Description, ADID and CategoryName to User and UserGroup, each table only when it
		/// exists; step 55 calls it too.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion94()
		{
			if (_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "[User]"))
			{
				if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[Description]"))
				{
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [User] 
						ADD [Description] $(memo)");
				}
				if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[ADID]"))
				{
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [User] 
						ADD [ADID] $(text)(255)");
				}
				if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[CategoryName]"))
				{
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [User] 
						ADD [CategoryName] $(text)(255)");
				}
			}

			if (_webProject.DataQuerier.ContainsTable(_webProject.ConnectionString, "[UserGroup]"))
			{
				if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[UserGroup]", "[Description]"))
				{
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [UserGroup] 
						ADD [Description] $(memo)");
				}
				if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[UserGroup]", "[ADID]"))
				{
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [UserGroup] 
						ADD [ADID] $(text)(255)");
				}
				if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[UserGroup]", "[CategoryName]"))
				{
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [UserGroup] 
						ADD [CategoryName] $(text)(255)");
				}
			}
		}

		/// <summary>
		/// For projects that are not smart object projects, registers two stationary script folders
		/// as folder assets published under /media/Scripting and creates the so_calendar attribute.
		/// Folder assets are looked up by source folder and created only when missing.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion95()
		{
			if (!_webProject.IsSmartObjectWebProject)
			{
				// The $(ZPStationaryFolder) token is kept in the stored path exactly as written.
				WebFolderAsset folderAsset = _webProject.AssetManager.GetFolderAssetBySourceFolder(@"$(ZPStationaryFolder)\Scripting\ThickBox");
				if (DBObjectBase.IsNullOrEmpty(folderAsset))
				{
					folderAsset = new WebFolderAsset(_webProject)
						{
							SourceFolderPathAbsolute = @"$(ZPStationaryFolder)\Scripting\ThickBox",
							IncludeSubFolders = true,
							DestinationFolderRelative = "/media/Scripting/ThickBox"
						};
					folderAsset.Store();
				}

				folderAsset = _webProject.AssetManager.GetFolderAssetBySourceFolder(@"$(ZPStationaryFolder)\Scripting\ServerSideScripting");
				if (DBObjectBase.IsNullOrEmpty(folderAsset))
				{
					folderAsset = new WebFolderAsset(_webProject)
						{
							SourceFolderPathAbsolute = @"$(ZPStationaryFolder)\Scripting\ServerSideScripting",
							IncludeSubFolders = true,
							DestinationFolderRelative = "/media/Scripting/ServerSideScripting"
						};
					folderAsset.Store();
				}

				checkCreateGlobalAttribute("so_calendar",
					Resources.Str_CheckCreateGlobalAttribute_AttributeValueSOCalendar,
					Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			}
		}

		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion96()
		{
			performUpdateToVersion48();
		}

		/// <summary>
		/// Adds Page.ParentPageIDs when missing; step 113 repeats this step.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion97()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Page]", "[ParentPageIDs]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Page] ADD [ParentPageIDs] $(text)(255)");
			}

			// Smart object projects skip the recalculation; every other project recalculates all
			// project folders, active or not, visible or not.
			if (!_webProject.IsSmartObjectWebProject)
			{
				WebProjectFolderCollection projectFolders = _webProject.PageManager.GetAllProjectFolders(
					PageRetrieveActiveMode.All, PageRetrieveVisibilityMode.All);

				if (projectFolders != null)
				{
					foreach (WebProjectFolder projectFolder in projectFolders)
					{
						projectFolder.RecalculateFolders(true, true);
					}
				}
			}
		}

		/// <summary>
		/// Creates default global attributes grouped by category. An attribute that exists keeps
		/// its value, so a project that ran step 95 keeps the so_calendar value set there.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion98()
		{
			checkCreateGlobalAttribute("so_calendar", Resources.Str_CheckCreateGlobalAttribute_AttributeValueImportantSchedulesAndEvents, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_calendar_language", Resources.Str_CheckCreateGlobalAttribute_AttributeValueEN, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_countdown_days", Resources.Str_CheckCreateGlobalAttribute_AttributeValueDays, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_countdown_hours", Resources.Str_CheckCreateGlobalAttribute_AttributeValueHours, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_countdown_minutes", Resources.Str_CheckCreateGlobalAttribute_AttributeValueMinutes, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_countdown_seconds", Resources.Str_CheckCreateGlobalAttribute_AttributeValueSeconds, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_counter_visits", Resources.Str_CheckCreateGlobalAttribute_AttributeValueVisitors, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_date_language", Resources.Str_CheckCreateGlobalAttribute_AttributeValueEN, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_date_time", Resources.Str_CheckCreateGlobalAttribute_AttributeValueOClock, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_login_alert", Resources.Str_CheckCreateGlobalAttribute_AttributeValuePleaseEnterTheCorrectPassword, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_login_button", Resources.Str_CheckCreateGlobalAttribute_AttributeValueIn, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_login_password", Resources.Str_CheckCreateGlobalAttribute_AttributeValuePassword, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_poll_results", Resources.Str_CheckCreateGlobalAttribute_AttributeValueResults, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_poll_submit", Resources.Str_CheckCreateGlobalAttribute_AttributeValueSendResults, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_poll_votes", Resources.Str_CheckCreateGlobalAttribute_AttributeValueVotes, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_uplink", Resources.Str_CheckCreateGlobalAttribute_AttributeValueGoToTop, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			checkCreateGlobalAttribute("so_webarticleoverview_more", Resources.Str_CheckCreateGlobalAttribute_AttributeValueMore, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);
			// Several attributes start with an empty string as value.
			checkCreateGlobalAttribute("so_weblog", string.Empty, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameActiveObjects);

			checkCreateGlobalAttribute("picgallery_language", Resources.Str_CheckCreateGlobalAttribute_AttributeValueEN, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameImageGallery);
			checkCreateGlobalAttribute("picgallery_back", Resources.Str_CheckCreateGlobalAttribute_AttributeValueImportantBack, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameImageGallery);
			checkCreateGlobalAttribute("picgallery_forward", Resources.Str_CheckCreateGlobalAttribute_AttributeValueImportantNext, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameImageGallery);
			checkCreateGlobalAttribute("picgallery_overview", Resources.Str_CheckCreateGlobalAttribute_AttributeValueImportantOverview, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameImageGallery);
			checkCreateGlobalAttribute("picgallery_start", Resources.Str_CheckCreateGlobalAttribute_AttributeValueImportantStart, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameImageGallery);
			checkCreateGlobalAttribute("picgallery_stop", Resources.Str_CheckCreateGlobalAttribute_AttributeValueImportantStop, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameImageGallery);

			checkCreateGlobalAttribute("form_script_button_send_title", Resources.Str_CheckCreateGlobalAttribute_AttributeValueImportantSend, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameForm);
			checkCreateGlobalAttribute("form_script_msg_required", Resources.Str_CheckCreateGlobalAttribute_AttributeValueImportantPleaseFillThisField, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameForm);

			checkCreateGlobalAttribute("additional_meta", string.Empty, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("copyright_notice", string.Empty, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("extern_edit_charset", "UTF-8", Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("google_analytics", string.Empty, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("last_update", Resources.Str_CheckCreateGlobalAttribute_AttributeValueLastModifiedPagelastchange, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("meta_description", Resources.Str_CheckCreateGlobalAttribute_AttributeValueForSearchEngines, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("meta_keywords", Resources.Str_CheckCreateGlobalAttribute_AttributeValueKeywordsForSearchEngines, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("print_version", string.Empty, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("web_name", string.Empty, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);

			checkCreateGlobalAttribute("search_location_link", string.Empty, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameSearch);
			checkCreateGlobalAttribute("search_script_button_search_title", Resources.Str_CheckCreateGlobalAttribute_AttributeValueButtonSearchTitle, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameSearch);
			checkCreateGlobalAttribute("search_script_label_keyword", Resources.Str_CheckCreateGlobalAttribute_AttributeValueSearchTerm, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameSearch);
			checkCreateGlobalAttribute("search_script_msg_required", Resources.Str_CheckCreateGlobalAttribute_AttributeValuePleaseEnterASearchTerm, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameSearch);
			checkCreateGlobalAttribute("search_script_result_label_hits", Resources.Str_CheckCreateGlobalAttribute_AttributeValueSearchResults, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameSearch);
			checkCreateGlobalAttribute("search_script_result_txt_for", Resources.Str_CheckCreateGlobalAttribute_AttributeValueSearchResultFor, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameSearch);
			checkCreateGlobalAttribute("search_script_result_txt_nohits", Resources.Str_CheckCreateGlobalAttribute_AttributeValueNoPagesWereFound, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameSearch);
		}

		/// <summary>
		/// Applies five find-and-replace pairs from the resources to every PageItem ItemTemplate,
		/// writing the table back only when some template changed.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion99()
		{
			using (IAdoNetUpdater updater = _webProject.DataQuerier.CreateUpdater())
			{
				updater.Open("SELECT * FROM [PageItem]");

				bool anyChanged = false;

				foreach (DataRow row in updater.Rows)
				{
					string oldTemplate;
					DBHelper.ReadField(out oldTemplate, row["ItemTemplate"]);

					string newTemplate = oldTemplate;
					// The pairs run in sequence, so a later pair also sees text produced by an
					// earlier one.
					newTemplate = regexReplace(newTemplate, Resources.Str_Update99Old01, Resources.Str_Update99New01);
					newTemplate = regexReplace(newTemplate, Resources.Str_Update99Old02, Resources.Str_Update99New02);
					newTemplate = regexReplace(newTemplate, Resources.Str_Update99Old03, Resources.Str_Update99New03);
					newTemplate = regexReplace(newTemplate, Resources.Str_Update99Old04, Resources.Str_Update99New04);
					newTemplate = regexReplace(newTemplate, Resources.Str_Update99Old05, Resources.Str_Update99New05);

					if (newTemplate != oldTemplate)
					{
						row["ItemTemplate"] = DBHelper.WriteField(newTemplate);
						anyChanged = true;
					}
				}

				if (anyChanged)
				{
					updater.Update(IdentityControl.DontGetIdentity);
				}
			}
		}

		/// <summary>
		/// Repeats the User.Name check of step 71.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion100()
		{
			performUpdateToVersion71();
		}

		/// <summary>
		/// Has no body; it keeps the name for 101 resolvable, so doUpgradeDatabase can invoke it
		/// and the stored version can pass it.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion101()
		{
		}

		/// <summary>
		/// Widens PageItem.ObjectID to 255 characters by copying through a temporary column.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion102()
		{
			// Sets the global SqlContinueUpdateOnError to false; this step does not set it back.
			RuntimeBaseConfiguration.Current.SqlContinueUpdateOnError = false;

			DataColumnCollection columns = _webProject.DataQuerier.GetTableSchema(_webProject.ConnectionString, "PageItem");
			if (columns != null && columns.Contains("ObjectID"))
			{
				DataColumn column = columns["ObjectID"];
				// DataColumn reports MaxLength -1 when no limit is known, and -1 also passes this
				// test.
				if (column.MaxLength < 255)
				{
					// The order keeps the data: add the temporary column, copy, drop ObjectID, add
					// it back wider, copy back, drop the temporary column; between the drop and
					// the copy back the values exist only in ObjectID_Temp.
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [PageItem] 
						ADD [ObjectID_Temp] $(text)(255)");
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"UPDATE [PageItem] 
						SET [ObjectID_Temp]=[ObjectID]");
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [PageItem] 
						DROP COLUMN [ObjectID] ");
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [PageItem] 
						ADD [ObjectID] $(text)(255)");
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"UPDATE [PageItem] 
						SET [ObjectID]=[ObjectID_Temp]");
					_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
						@"ALTER TABLE [PageItem] 
						DROP COLUMN [ObjectID_Temp] ");
				}
			}
		}

		/// <summary>
		/// Repeats the User.Name check of step 71.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion103()
		{
			performUpdateToVersion71();
		}

		/// <summary>
		/// Repeats the page and category workflow columns of step 85.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion104()
		{
			performUpdateToVersion85();
		}

		/// <summary>
		/// Adds DynamicSettings to AssetCategory when missing; step 85 calls it.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion105()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[AssetCategory]", "[DynamicSettings]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [AssetCategory] 
						ADD [DynamicSettings] $(memo)");
			}
		}

		/// <summary>
		/// Rebuilds the asset views.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion106()
		{
			performUpdateToVersion51b();
		}

		/// <summary>
		/// Adds UICategoryName to Asset when missing; step 50 and the asset view rebuild call it.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion107()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[UICategoryName]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Asset] 
						ADD [UICategoryName] $(text)(255)");
			}
		}

		/// <summary>
		/// Rebuilds the asset views.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion108()
		{
			performUpdateToVersion51b();
		}

		/// <summary>
		/// Creates the workflow context menu attribute with a description; false.ToString() gives
		/// "False", lowered to "false".
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion109()
		{
			checkCreateGlobalAttribute(
				"enable_workflow_context_menu_items",
				false.ToString().ToLowerInvariant(),
				Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryEnableWorkflowContextMenuItems,
				Resources.Str_CheckCreateGlobalAttribute_AttributeDescriptionEnableWorkflowContextMenuItems);
		}

		/// <summary>
		/// Repeats the User.Name check of step 71.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion110()
		{
			performUpdateToVersion71();
		}

		/// <summary>
		/// Adds Asset.UniqueID, gives every asset a new GUID and rebuilds the views. All of this
		/// happens only when the column is missing, so assets added later get no value from this
		/// step.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion111()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Asset]", "[UniqueID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Asset] ADD [UniqueID] $(text)(45)");

				using (IAdoNetUpdater updater = _webProject.DataQuerier.CreateUpdater())
				{
					updater.Open(_webProject.ConnectionString,
						@"SELECT *
						FROM [Asset]");

					foreach (DataRow row in updater.Rows)
					{
						row["UniqueID"] = DBHelper.WriteField(Guid.NewGuid());
					}

					// Update without arguments writes the filled values back.
					updater.Update();
				}

				// Rebuilds the asset views now that UniqueID exists; 51b reaches this method again
				// through 51a, where the column check ends the recursion.
				performUpdateToVersion51b();
			}
		}

		/// <summary>
		/// Adds Version to the Caching table when missing; it runs first among the steps before the
		/// numbered chain.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion112()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Caching]", "[Version]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString, "ALTER TABLE [Caching] ADD [Version] INTEGER");
			}
		}

		/// <summary>
		/// Repeats step 97: ParentPageIDs and the folder recalculation.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion113()
		{
			performUpdateToVersion97();
		}

		/// <summary>
		/// Runs the attribute defaults of step 98 again, then adds standard, extra menu and search
		/// attributes; existing attributes keep their values.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion114()
		{
			performUpdateToVersion98();

			checkCreateGlobalAttribute("noscript_text", Resources.Str_CheckCreateGlobalAttribute_AttributeValueNoScriptText, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("noscript_name", Resources.Str_CheckCreateGlobalAttribute_AttributeValueNoScriptName, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("show_web_name", "true", Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("htmleditor_addexternalcssfile", "false", Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("show_breadcrumb", "true", Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("breadcrumb", Resources.Str_CheckCreateGlobalAttribute_AttributeValueBreadcrumb, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("show_web_name_slogan", "true", Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);
			checkCreateGlobalAttribute("web_name_slogan", Resources.Str_CheckCreateGlobalAttribute_AttributeValueWebNameSlogan, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameStandard);

			checkCreateGlobalAttribute("extramenu_1", Resources.Str_CheckCreateGlobalAttribute_AttributeValueExtraMenu1, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryExtraMenu);
			checkCreateGlobalAttribute("extramenu_url_1", string.Empty, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryExtraMenu);
			checkCreateGlobalAttribute("extramenu_2", Resources.Str_CheckCreateGlobalAttribute_AttributeValueExtraMenu2, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryExtraMenu);
			checkCreateGlobalAttribute("extramenu_url_2", string.Empty, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryExtraMenu);
			checkCreateGlobalAttribute("extramenu_3", Resources.Str_CheckCreateGlobalAttribute_AttributeValueExtraMenu3, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryExtraMenu);
			checkCreateGlobalAttribute("extramenu_url_3", string.Empty, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryExtraMenu);

			checkCreateGlobalAttribute("search_field_visible", "true", Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameSearch);
			checkCreateGlobalAttribute("search_field_value", Resources.Str_CheckCreateGlobalAttribute_AttributeValueSearchFieldValue, Resources.Str_CheckCreateGlobalAttribute_AttributeCategoryNameSearch);
		}

		/// <summary>
		/// Repeats the permission columns of step 68.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion115()
		{
			performUpdateToVersion68();
		}

		/// <summary>
		/// Drops Permission.EditPageItems when present.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion116()
		{
			if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[Permission]", "[EditPageItems]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [Permission] 
					DROP COLUMN [EditPageItems]");
			}
		}

		/// <summary>
		/// Grants P_AddSubPages to every permission row with P_EditPage set; there is no condition,
		/// so it applies to all matching rows whenever the step runs.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion117()
		{
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"UPDATE [Permission] 
				SET [P_AddSubPages] = $(true)
				WHERE [P_EditPage] = $(true)");
		}

		/// <summary>
		/// Adds ImportConfigurationUniqueID to User and UserGroup when missing.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion118()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[User]", "[ImportConfigurationUniqueID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [User] 
					ADD [ImportConfigurationUniqueID] $(text)(50)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[UserGroup]", "[ImportConfigurationUniqueID]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [UserGroup] 
					ADD [ImportConfigurationUniqueID] $(text)(50)");
			}
		}

		/// <summary>
		/// Adds RssFlag to PageItemVersion and, only when it had to add it, rebuilds the page item
		/// views through 53a, whose own call back here finds the column and returns.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion119()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItemVersion]", "[RssFlag]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [PageItemVersion] 
					ADD [RssFlag] BIT");

				performUpdateToVersion53a();
			}
		}

		/// <summary>
		/// Removes RssFlag from PageItem when present and makes sure PageItemVersion has it.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion120()
		{
			if (_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[PageItem]", "[RssFlag]"))
			{
				_webProject.DataQuerier.DropTableColumn(_webProject.ConnectionString, "[PageItem]", "[RssFlag]");
				performUpdateToVersion119();
			}
		}

		/// <summary>
		/// Adds IncludePageItemInRssFeed to ArticleStyle and DatabaseStyle when missing.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion121()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[ArticleStyle]", "[IncludePageItemInRssFeed]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [ArticleStyle] 
					ADD [IncludePageItemInRssFeed] BIT");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[DatabaseStyle]", "[IncludePageItemInRssFeed]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [DatabaseStyle] 
					ADD [IncludePageItemInRssFeed] BIT");
			}
		}

		/// <summary>
		/// Creates a composite PageItem index led by VersionCurrentID when no index of that name
		/// exists.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion122()
		{
			if (!_webProject.DataQuerier.ContainsIndex(_webProject.ConnectionString, "[PageItem]", "[_dta_index_PageItem_83_1797581442__K21_1_2]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE INDEX [_dta_index_PageItem_83_1797581442__K21_1_2] 
					ON [PageItem] 
					(
						[VersionCurrentID] ASC,
						[ID], 
						[PageID]
					) ");
			}
		}

		/// <summary>
		/// Creates two Asset indexes, one on Type and one on ObjectID and Type, each when no index
		/// of that name exists.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion123()
		{
			if (!_webProject.DataQuerier.ContainsIndex(_webProject.ConnectionString, "[Asset]", "[_dta_index_Asset_3834583409584309673046783409]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE INDEX [_dta_index_Asset_3834583409584309673046783409] 
					ON [Asset] 
					(
						[Type]
					) ");
			}
			if (!_webProject.DataQuerier.ContainsIndex(_webProject.ConnectionString, "[Asset]", "[_dta_index_Asset_0938423894732984732985732]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"CREATE INDEX [_dta_index_Asset_0938423894732984732985732] 
					ON [Asset] 
					(
						[ObjectID],
						[Type]
					) ");
			}
		}

		/// <summary>
		/// Adds DefaultItemTemplateName to ArticleStyle and DatabaseStyle when missing.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion124()
		{
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[ArticleStyle]", "[DefaultItemTemplateName]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [ArticleStyle] 
					ADD [DefaultItemTemplateName] $(text)(255)");
			}
			if (!_webProject.DataQuerier.ContainsTableColumn(_webProject.ConnectionString, "[DatabaseStyle]", "[DefaultItemTemplateName]"))
			{
				_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
					@"ALTER TABLE [DatabaseStyle] 
					ADD [DefaultItemTemplateName] $(text)(255)");
			}
		}

		/// <summary>
		/// Inserts the RSS block into template heads, changing only files that lack it.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion125()
		{
			CheckAddRssTemplateCode();
		}

		/// <summary>
		/// Inserts the attribute markers into templates and makes sure both global attributes
		/// exist.
		/// </summary>
		[Obfuscation(Exclude = true)]
		private void performUpdateToVersion126()
		{
			CheckAddOnlineModuleTemplateCode();
		}

		/// <summary>
		/// Returns the ID of a group with the given role, or inserts an active group and returns
		/// the new ID, so each role gets at most one group created by this method.
		/// </summary>
		private int checkGetUserGroup(UserRole userRole)
		{
			using (IAdoNetUpdater updater = _webProject.DataQuerier.CreateUpdater())
			{
				updater.Open(string.Format(
					@"SELECT *
						FROM [UserGroup]
						WHERE [Role]={0}", (int)userRole));

				// When several groups share the role, the ID of the first row returned is used.
				if (updater.HasRow)
				{
					int existingID;
					DBHelper.ReadField(out existingID, updater.Row["ID"]);
					return existingID;
				}

				// The new group is named from the role's enum description; its UniqueStoreID is
				// not set here.
				DataRow row = updater.AddNewRow();
				row["Name"] = DBHelper.WriteField(StringHelper.GetEnumDescription(userRole));
				row["Role"] = DBHelper.WriteField((int)userRole);
				row["Active"] = DBHelper.WriteField(true);

				int newID = 0;
				updater.Update(ref newID, "UserGroup");
				return newID;
			}
		}

		/// <summary>
		/// Finds or creates the file asset category for a folder, under parentCategory, and
		/// recurses into its subfolders. The root call passes force, so the media folder's category
		/// is handled even when the folder is missing; subfolders come from GetDirectories, which
		/// lists only existing ones.
		/// </summary>
		private void doperformUpdateToVersion86(DirectoryInfo folder, WebAssetCategory parentCategory, bool force)
		{
			if (folder.Exists || force)
			{
				// Lookup by folder, so a second run finds categories made before and creates
				// nothing new.
				WebAssetCategory category = _webProject.AssetManager.GetFileAssetCategoryBySourceFolder(folder);
				if (category == null)
				{
					category = new WebAssetCategory(_webProject)
						{
							Type = AssetType.File,
							Parent = parentCategory,
							Name = folder.Name
						};
					category.Store();

					LogCentral.Current.LogInfo(string.Format("Created file asset category '{0}' for folder '{1}'.", category, folder));
				}

				// Children are placed under the category found or created for this folder.
				if (folder.Exists)
				{
					foreach (DirectoryInfo childFolder in folder.GetDirectories())
					{
						doperformUpdateToVersion86(childFolder, category, false);
					}
				}
			}
		}

		/// <summary>
		/// Same as the overload below with no description.
		/// </summary>
		private void checkCreateGlobalAttribute(string attributeName, string attributeValue, string categoryName)
		{
			checkCreateGlobalAttribute(attributeName, attributeValue, categoryName, null);
		}

		/// <summary>
		/// Creates a global attribute only when GetAttributeByName returns nothing usable, as
		/// judged by DBObjectBase.IsNullOrEmpty; an existing attribute is never overwritten,
		/// whatever value it holds.
		/// </summary>
		private void checkCreateGlobalAttribute(string attributeName, string attributeValue, string categoryName, string description)
		{
			WebAttribute attribute = _webProject.AttributeManager.GetAttributeByName(attributeName);
			if (DBObjectBase.IsNullOrEmpty(attribute))
			{
				attribute = new WebAttribute(_webProject)
					{
						Name = attributeName,
						Value = attributeValue,
						CategoryName = categoryName,
						Description = description
					};
				attribute.Store();
			}
		}

		/// <summary>
		/// Replaces every case-insensitive match of find in replaceIn. Null or empty input is
		/// returned as it came.
		/// </summary>
		private static string regexReplace(string replaceIn, string find, string replaceWith)
		{
			if (string.IsNullOrEmpty(replaceIn))
			{
				return replaceIn;
			}

			// The find text is escaped by StringHelper.EscapeRXCharacters before use; replaceWith
			// stays a .NET replacement pattern, so a $ in it is read as a substitution.
			find = StringHelper.EscapeRXCharacters(find, new char[0]);
			return Regex.Replace(replaceIn, find, replaceWith, RegexOptions.IgnoreCase);
		}

		/// <summary>Recreate all database views of the web project.</summary>
		public void CreateViews()
		{
			// Asset views come first, then page item views, then the two precalculated value views
			// that CalculatedPageView joins, which is why those two are created right before it.
			createView_AssetVersionCurrentView();
			createView_AssetVersionLatestView();
			createView_AssetVersionAllView();
			createView_AssetVersionView();

			createView_PageItemVersionCurrentView();
			createView_PageItemVersionLatestView();
			createView_PageItemVersionAllView();
			createView_PageItemVersionView();

			createView_PrecalculatedValueIsReferencedView();
			createView_PrecalculatedValueTreePathView();
			createView_CalculatedPageView();
		}

		/// <summary>
		/// Filters PrecalculatedValue to the rows named IsReferenced.
		/// </summary>
		private void createView_PrecalculatedValueIsReferencedView()
		{
			safeDropView("[PrecalculatedValueIsReferencedView]");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"CREATE VIEW [PrecalculatedValueIsReferencedView]
					AS 
						SELECT PrecalculatedValue.*
						FROM PrecalculatedValue
						WHERE PrecalculatedValue.Name='IsReferenced'");
		}

		/// <summary>
		/// Filters PrecalculatedValue to the rows named TreePath.
		/// </summary>
		private void createView_PrecalculatedValueTreePathView()
		{
			safeDropView("[PrecalculatedValueTreePathView]");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"CREATE VIEW [PrecalculatedValueTreePathView]
					AS 
						SELECT PrecalculatedValue.*
						FROM PrecalculatedValue
						WHERE PrecalculatedValue.Name='TreePath'");
		}

		/// <summary>
		/// Page rows with their project folder name looked up by subquery and IsReferenced and
		/// TreePath joined in by UniqueStoreID; the LEFT JOINs keep pages without such values, with
		/// null in those columns.
		/// </summary>
		private void createView_CalculatedPageView()
		{
			safeDropView("[CalculatedPageView]");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"CREATE VIEW [CalculatedPageView]
					AS 
						SELECT 
							p.*, 
							(SELECT pf.Name FROM Page pf WHERE pf.ID=p.ProjectFolderID) AS ProjectFolderName, 
							PrecalculatedValueIsReferencedView.Value AS IsReferenced, 
							PrecalculatedValueTreePathView.Value AS TreePath
						FROM 
							(Page AS p LEFT JOIN PrecalculatedValueIsReferencedView 
								ON p.UniqueStoreID = PrecalculatedValueIsReferencedView.RefUniqueStoreID) 
							LEFT JOIN PrecalculatedValueTreePathView 
								ON p.UniqueStoreID = PrecalculatedValueTreePathView.RefUniqueStoreID");
		}

		/// <summary>
		/// One row per asset joined to the version named by VersionCurrentID; an asset without that
		/// version still appears, with null version columns.
		/// </summary>
		private void createView_AssetVersionCurrentView()
		{
			safeDropView("[AssetVersionCurrentView]");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"CREATE VIEW [AssetVersionCurrentView]
					AS 
					SELECT 
						[Asset].[ID] AS [ID],
						[Asset].[UniqueStoreID] AS [UniqueStoreID],

						[Asset].[Type] AS [Type], 
						[Asset].[ObjectID] AS [ObjectID], 
						[Asset].[CategoryID] AS [CategoryID], 
						[Asset].[Name] AS [Name], 
						[Asset].[OrderPosition] AS [OrderPosition], 
						[Asset].[WorkflowState] AS [WorkflowState], 
						[Asset].[VersionCurrentID] AS [VersionCurrentID], 
						[Asset].[VersionLatestID] AS [VersionLatestID], 
						[Asset].[ConvertToPdf] AS [ConvertToPdf],
						[Asset].[FormActionUrl] AS [FormActionUrl],
						[Asset].[FormSuccessUrl] AS [FormSuccessUrl],
						[Asset].[FormErrorUrl] AS [FormErrorUrl],
						[Asset].[FormEMail] AS [FormEMail],
						[Asset].[FormSubject] AS [FormSubject],
						[Asset].[FormFieldValues] AS [FormFieldValues],
						[Asset].[FormGridTemplate] AS [FormGridTemplate],
						[Asset].[FormSuccessUrlTarget] AS [FormSuccessUrlTarget],
						[Asset].[FormErrorUrlTarget] AS [FormErrorUrlTarget],
						[Asset].[OutputFileName] AS [OutputFileName],
						[Asset].[PrecalculatedRelativeOutputPath] AS [PrecalculatedRelativeOutputPath],
						[Asset].[UniqueID] AS [UniqueID],
						[Asset].[TopWorkflowStackItemID] AS [TopWorkflowStackItemID],
						[Asset].[TopWorkflowHistoryItemID] AS [TopWorkflowHistoryItemID],
						[Asset].[UICategoryName] AS [UICategoryName],
						[Asset].[DateCreated] AS [DateCreated],
						[Asset].[Attributes] AS [Attributes],

						[AssetVersion].[ID] AS [VersionID],
						[AssetVersion].[UniqueStoreID] AS [VersionUniqueStoreID],

						[AssetVersion].[Description] AS [Description],
						[AssetVersion].[Value] AS [Value],
						[AssetVersion].[Value2] AS [Value2],
						[AssetVersion].[IsDynamicallyLinked] AS [IsDynamicallyLinked],
						[AssetVersion].[SourceFolderAbsolute] AS [SourceFolderAbsolute],
						[AssetVersion].[DynamicSettings] AS [DynamicSettings],
						[AssetVersion].[Settings] AS [Settings],

						[AssetVersion].[VersionNumber] AS [VersionNumber],
						[AssetVersion].[VersionAssociatedID] AS [VersionAssociatedID],
						[AssetVersion].[VersionModifiedDate] AS [VersionModifiedDate],
						[AssetVersion].[VersionModifiedUserName] AS [VersionModifiedUserName],
						[AssetVersion].[VersionModifiedComment] AS [VersionModifiedComment],
						[AssetVersion].[VersionReleasedDate] AS [VersionReleasedDate],
						[AssetVersion].[VersionReleasedUserName] AS [VersionReleasedUserName],
						[AssetVersion].[VersionReleasedComment] AS [VersionReleasedComment]
					FROM [Asset] 
					LEFT JOIN [AssetVersion]
					ON [Asset].[VersionCurrentID]=[AssetVersion].[ID]");
		}

		/// <summary>
		/// Like AssetVersionCurrentView but joined on VersionLatestID, so the newest version shows
		/// even when it is not the current one.
		/// </summary>
		private void createView_AssetVersionLatestView()
		{
			safeDropView("[AssetVersionLatestView]");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"CREATE VIEW [AssetVersionLatestView]
					AS 
					SELECT 
						[Asset].[ID] AS [ID],
						[Asset].[UniqueStoreID] AS [UniqueStoreID],

						[Asset].[Type] AS [Type], 
						[Asset].[ObjectID] AS [ObjectID], 
						[Asset].[CategoryID] AS [CategoryID], 
						[Asset].[Name] AS [Name], 
						[Asset].[OrderPosition] AS [OrderPosition], 
						[Asset].[WorkflowState] AS [WorkflowState], 
						[Asset].[VersionCurrentID] AS [VersionCurrentID], 
						[Asset].[VersionLatestID] AS [VersionLatestID], 
						[Asset].[ConvertToPdf] AS [ConvertToPdf],
						[Asset].[FormActionUrl] AS [FormActionUrl],
						[Asset].[FormSuccessUrl] AS [FormSuccessUrl],
						[Asset].[FormErrorUrl] AS [FormErrorUrl],
						[Asset].[FormEMail] AS [FormEMail],
						[Asset].[FormSubject] AS [FormSubject],
						[Asset].[FormFieldValues] AS [FormFieldValues],
						[Asset].[FormGridTemplate] AS [FormGridTemplate],
						[Asset].[FormSuccessUrlTarget] AS [FormSuccessUrlTarget],
						[Asset].[FormErrorUrlTarget] AS [FormErrorUrlTarget],
						[Asset].[OutputFileName] AS [OutputFileName],
						[Asset].[PrecalculatedRelativeOutputPath] AS [PrecalculatedRelativeOutputPath],
						[Asset].[UniqueID] AS [UniqueID],
						[Asset].[TopWorkflowStackItemID] AS [TopWorkflowStackItemID],
						[Asset].[TopWorkflowHistoryItemID] AS [TopWorkflowHistoryItemID],
						[Asset].[UICategoryName] AS [UICategoryName],
						[Asset].[DateCreated] AS [DateCreated],
						[Asset].[Attributes] AS [Attributes],

						[AssetVersion].[ID] AS [VersionID],
						[AssetVersion].[UniqueStoreID] AS [VersionUniqueStoreID],

						[AssetVersion].[Description] AS [Description],
						[AssetVersion].[Value] AS [Value],
						[AssetVersion].[Value2] AS [Value2],
						[AssetVersion].[IsDynamicallyLinked] AS [IsDynamicallyLinked],
						[AssetVersion].[SourceFolderAbsolute] AS [SourceFolderAbsolute],
						[AssetVersion].[DynamicSettings] AS [DynamicSettings],
						[AssetVersion].[Settings] AS [Settings],

						[AssetVersion].[VersionNumber] AS [VersionNumber],
						[AssetVersion].[VersionAssociatedID] AS [VersionAssociatedID],
						[AssetVersion].[VersionModifiedDate] AS [VersionModifiedDate],
						[AssetVersion].[VersionModifiedUserName] AS [VersionModifiedUserName],
						[AssetVersion].[VersionModifiedComment] AS [VersionModifiedComment],
						[AssetVersion].[VersionReleasedDate] AS [VersionReleasedDate],
						[AssetVersion].[VersionReleasedUserName] AS [VersionReleasedUserName],
						[AssetVersion].[VersionReleasedComment] AS [VersionReleasedComment]
					FROM [Asset] 
					LEFT JOIN [AssetVersion]
					ON [Asset].[VersionLatestID]=[AssetVersion].[ID]");
		}

		/// <summary>
		/// Joined on VersionAssociatedID, so an asset appears once for each of its versions.
		/// </summary>
		private void createView_AssetVersionAllView()
		{
			safeDropView("[AssetVersionAllView]");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"CREATE VIEW [AssetVersionAllView]
					AS 
					SELECT 
						[Asset].[ID] AS [ID],
						[Asset].[UniqueStoreID] AS [UniqueStoreID],

						[Asset].[Type] AS [Type], 
						[Asset].[ObjectID] AS [ObjectID], 
						[Asset].[CategoryID] AS [CategoryID], 
						[Asset].[Name] AS [Name], 
						[Asset].[OrderPosition] AS [OrderPosition], 
						[Asset].[WorkflowState] AS [WorkflowState], 
						[Asset].[VersionCurrentID] AS [VersionCurrentID], 
						[Asset].[VersionLatestID] AS [VersionLatestID], 
						[Asset].[ConvertToPdf] AS [ConvertToPdf],
						[Asset].[FormActionUrl] AS [FormActionUrl],
						[Asset].[FormSuccessUrl] AS [FormSuccessUrl],
						[Asset].[FormErrorUrl] AS [FormErrorUrl],
						[Asset].[FormEMail] AS [FormEMail],
						[Asset].[FormSubject] AS [FormSubject],
						[Asset].[FormFieldValues] AS [FormFieldValues],
						[Asset].[FormGridTemplate] AS [FormGridTemplate],
						[Asset].[FormSuccessUrlTarget] AS [FormSuccessUrlTarget],
						[Asset].[FormErrorUrlTarget] AS [FormErrorUrlTarget],
						[Asset].[OutputFileName] AS [OutputFileName],
						[Asset].[PrecalculatedRelativeOutputPath] AS [PrecalculatedRelativeOutputPath],
						[Asset].[UniqueID] AS [UniqueID],
						[Asset].[TopWorkflowStackItemID] AS [TopWorkflowStackItemID],
						[Asset].[TopWorkflowHistoryItemID] AS [TopWorkflowHistoryItemID],
						[Asset].[UICategoryName] AS [UICategoryName],
						[Asset].[DateCreated] AS [DateCreated],
						[Asset].[Attributes] AS [Attributes],

						[AssetVersion].[ID] AS [VersionID],
						[AssetVersion].[UniqueStoreID] AS [VersionUniqueStoreID],

						[AssetVersion].[Description] AS [Description],
						[AssetVersion].[Value] AS [Value],
						[AssetVersion].[Value2] AS [Value2],
						[AssetVersion].[IsDynamicallyLinked] AS [IsDynamicallyLinked],
						[AssetVersion].[SourceFolderAbsolute] AS [SourceFolderAbsolute],
						[AssetVersion].[DynamicSettings] AS [DynamicSettings],
						[AssetVersion].[Settings] AS [Settings],

						[AssetVersion].[VersionNumber] AS [VersionNumber],
						[AssetVersion].[VersionAssociatedID] AS [VersionAssociatedID],
						[AssetVersion].[VersionModifiedDate] AS [VersionModifiedDate],
						[AssetVersion].[VersionModifiedUserName] AS [VersionModifiedUserName],
						[AssetVersion].[VersionModifiedComment] AS [VersionModifiedComment],
						[AssetVersion].[VersionReleasedDate] AS [VersionReleasedDate],
						[AssetVersion].[VersionReleasedUserName] AS [VersionReleasedUserName],
						[AssetVersion].[VersionReleasedComment] AS [VersionReleasedComment]
					FROM [Asset] 
					LEFT JOIN [AssetVersion]
					ON [Asset].[ID]=[AssetVersion].[VersionAssociatedID]");
		}

		/// <summary>
		/// Version rows alone, with their ID repeated as VersionID so this view offers the same
		/// VersionID column as the joined ones.
		/// </summary>
		private void createView_AssetVersionView()
		{
			safeDropView("[AssetVersionView]");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"CREATE VIEW [AssetVersionView]
					AS 
					SELECT 
						[AssetVersion].[ID] AS [ID],
						[AssetVersion].[ID] AS [VersionID],
						[AssetVersion].[UniqueStoreID] AS [VersionUniqueStoreID],

						[AssetVersion].[Description] AS [Description],
						[AssetVersion].[Value] AS [Value],
						[AssetVersion].[Value2] AS [Value2],
						[AssetVersion].[IsDynamicallyLinked] AS [IsDynamicallyLinked],
						[AssetVersion].[SourceFolderAbsolute] AS [SourceFolderAbsolute],
						[AssetVersion].[DynamicSettings] AS [DynamicSettings],
						[AssetVersion].[Settings] AS [Settings],

						[AssetVersion].[VersionNumber] AS [VersionNumber],
						[AssetVersion].[VersionAssociatedID] AS [VersionAssociatedID],
						[AssetVersion].[VersionModifiedDate] AS [VersionModifiedDate],
						[AssetVersion].[VersionModifiedUserName] AS [VersionModifiedUserName],
						[AssetVersion].[VersionModifiedComment] AS [VersionModifiedComment],
						[AssetVersion].[VersionReleasedDate] AS [VersionReleasedDate],
						[AssetVersion].[VersionReleasedUserName] AS [VersionReleasedUserName],
						[AssetVersion].[VersionReleasedComment] AS [VersionReleasedComment]
					FROM [AssetVersion]");
		}

		/// <summary>
		/// One row per page item joined to the version named by VersionCurrentID; RssFlag comes
		/// from the version row.
		/// </summary>
		private void createView_PageItemVersionCurrentView()
		{
			safeDropView("[PageItemVersionCurrentView]");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"CREATE VIEW [PageItemVersionCurrentView]
					AS 
					SELECT 
						[PageItem].[ID] AS [ID],
						[PageItem].[UniqueStoreID] AS [UniqueStoreID],

						[PageItem].[PageID] AS [PageID],
						[PageItem].[Area] AS [Area],
						[PageItem].[Position] AS [Position],
						[PageItem].[ObjectID] AS [ObjectID],
						[PageItem].[DateCreated] AS [DateCreated],
						[PageItem].[Creator] AS [Creator],
						[PageItem].[Active] AS [Active],
						[PageItem].[ActiveBegin] AS [ActiveBegin],
						[PageItem].[ActiveEnd] AS [ActiveEnd],
						[PageItem].[WorkflowState] AS [WorkflowState],
						[PageItem].[DontCache] AS [DontCache],
						[PageItem].[AlwaysBuild] AS [AlwaysBuild],
						[PageItem].[DynamicSettings] AS [DynamicSettings],
						[PageItem].[Type] AS [Type],
						[PageItem].[Style] AS [Style],
						[PageItem].[ItemTemplate] AS [ItemTemplate],
						[PageItem].[MetaInfo] AS [MetaInfo],
						[PageItem].[ImportSettings] AS [ImportSettings],
						[PageItem].[VersionCurrentID] AS [VersionCurrentID],
						[PageItem].[VersionLatestID] AS [VersionLatestID],
						[PageItem].[TopWorkflowStackItemID] AS [TopWorkflowStackItemID],
						[PageItem].[TopWorkflowHistoryItemID] AS [TopWorkflowHistoryItemID],

						[PageItemVersion].[ID] AS [VersionID],
						[PageItemVersion].[UniqueStoreID] AS [VersionUniqueStoreID],

						[PageItemVersion].[Name] AS [Name],
						[PageItemVersion].[FieldValues] AS [FieldValues],
						[PageItemVersion].[Excerpt] AS [Excerpt],
						[PageItemVersion].[Index] AS [Index],
						[PageItemVersion].[RssFlag] AS [RssFlag],

						[PageItemVersion].[VersionNumber] AS [VersionNumber],
						[PageItemVersion].[VersionAssociatedID] AS [VersionAssociatedID],
						[PageItemVersion].[VersionModifiedDate] AS [VersionModifiedDate],
						[PageItemVersion].[VersionModifiedUserName] AS [VersionModifiedUserName],
						[PageItemVersion].[VersionModifiedComment] AS [VersionModifiedComment],
						[PageItemVersion].[VersionReleasedDate] AS [VersionReleasedDate],
						[PageItemVersion].[VersionReleasedUserName] AS [VersionReleasedUserName],
						[PageItemVersion].[VersionReleasedComment] AS [VersionReleasedComment]
					FROM [PageItem] 
					LEFT JOIN [PageItemVersion]
					ON [PageItem].[VersionCurrentID]=[PageItemVersion].[ID]");
		}

		/// <summary>
		/// Like PageItemVersionCurrentView but joined on VersionLatestID.
		/// </summary>
		private void createView_PageItemVersionLatestView()
		{
			safeDropView("[PageItemVersionLatestView]");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"CREATE VIEW [PageItemVersionLatestView]
					AS 
					SELECT 
						[PageItem].[ID] AS [ID],
						[PageItem].[UniqueStoreID] AS [UniqueStoreID],

						[PageItem].[PageID] AS [PageID],
						[PageItem].[Area] AS [Area],
						[PageItem].[Position] AS [Position],
						[PageItem].[ObjectID] AS [ObjectID],
						[PageItem].[DateCreated] AS [DateCreated],
						[PageItem].[Creator] AS [Creator],
						[PageItem].[Active] AS [Active],
						[PageItem].[ActiveBegin] AS [ActiveBegin],
						[PageItem].[ActiveEnd] AS [ActiveEnd],
						[PageItem].[WorkflowState] AS [WorkflowState],
						[PageItem].[DontCache] AS [DontCache],
						[PageItem].[AlwaysBuild] AS [AlwaysBuild],
						[PageItem].[DynamicSettings] AS [DynamicSettings],
						[PageItem].[Type] AS [Type],
						[PageItem].[Style] AS [Style],
						[PageItem].[ItemTemplate] AS [ItemTemplate],
						[PageItem].[MetaInfo] AS [MetaInfo],
						[PageItem].[ImportSettings] AS [ImportSettings],
						[PageItem].[VersionCurrentID] AS [VersionCurrentID],
						[PageItem].[VersionLatestID] AS [VersionLatestID],
						[PageItem].[TopWorkflowStackItemID] AS [TopWorkflowStackItemID],
						[PageItem].[TopWorkflowHistoryItemID] AS [TopWorkflowHistoryItemID],

						[PageItemVersion].[ID] AS [VersionID],
						[PageItemVersion].[UniqueStoreID] AS [VersionUniqueStoreID],

						[PageItemVersion].[Name] AS [Name],
						[PageItemVersion].[FieldValues] AS [FieldValues],
						[PageItemVersion].[Excerpt] AS [Excerpt],
						[PageItemVersion].[Index] AS [Index],
						[PageItemVersion].[RssFlag] AS [RssFlag],

						[PageItemVersion].[VersionNumber] AS [VersionNumber],
						[PageItemVersion].[VersionAssociatedID] AS [VersionAssociatedID],
						[PageItemVersion].[VersionModifiedDate] AS [VersionModifiedDate],
						[PageItemVersion].[VersionModifiedUserName] AS [VersionModifiedUserName],
						[PageItemVersion].[VersionModifiedComment] AS [VersionModifiedComment],
						[PageItemVersion].[VersionReleasedDate] AS [VersionReleasedDate],
						[PageItemVersion].[VersionReleasedUserName] AS [VersionReleasedUserName],
						[PageItemVersion].[VersionReleasedComment] AS [VersionReleasedComment]
					FROM [PageItem] 
					LEFT JOIN [PageItemVersion]
					ON [PageItem].[VersionLatestID]=[PageItemVersion].[ID]");
		}

		/// <summary>
		/// Joined on VersionAssociatedID, so a page item appears once for each of its versions.
		/// </summary>
		private void createView_PageItemVersionAllView()
		{
			safeDropView("[PageItemVersionAllView]");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"CREATE VIEW [PageItemVersionAllView]
					AS 
					SELECT 
						[PageItem].[ID] AS [ID],
						[PageItem].[UniqueStoreID] AS [UniqueStoreID],

						[PageItem].[PageID] AS [PageID],
						[PageItem].[Area] AS [Area],
						[PageItem].[Position] AS [Position],
						[PageItem].[ObjectID] AS [ObjectID],
						[PageItem].[DateCreated] AS [DateCreated],
						[PageItem].[Creator] AS [Creator],
						[PageItem].[Active] AS [Active],
						[PageItem].[ActiveBegin] AS [ActiveBegin],
						[PageItem].[ActiveEnd] AS [ActiveEnd],
						[PageItem].[WorkflowState] AS [WorkflowState],
						[PageItem].[DontCache] AS [DontCache],
						[PageItem].[AlwaysBuild] AS [AlwaysBuild],
						[PageItem].[DynamicSettings] AS [DynamicSettings],
						[PageItem].[Type] AS [Type],
						[PageItem].[Style] AS [Style],
						[PageItem].[ItemTemplate] AS [ItemTemplate],
						[PageItem].[MetaInfo] AS [MetaInfo],
						[PageItem].[ImportSettings] AS [ImportSettings],
						[PageItem].[VersionCurrentID] AS [VersionCurrentID],
						[PageItem].[VersionLatestID] AS [VersionLatestID],
						[PageItem].[TopWorkflowStackItemID] AS [TopWorkflowStackItemID],
						[PageItem].[TopWorkflowHistoryItemID] AS [TopWorkflowHistoryItemID],

						[PageItemVersion].[ID] AS [VersionID],
						[PageItemVersion].[UniqueStoreID] AS [VersionUniqueStoreID],

						[PageItemVersion].[Name] AS [Name],
						[PageItemVersion].[FieldValues] AS [FieldValues],
						[PageItemVersion].[Excerpt] AS [Excerpt],
						[PageItemVersion].[Index] AS [Index],
						[PageItemVersion].[RssFlag] AS [RssFlag],

						[PageItemVersion].[VersionNumber] AS [VersionNumber],
						[PageItemVersion].[VersionAssociatedID] AS [VersionAssociatedID],
						[PageItemVersion].[VersionModifiedDate] AS [VersionModifiedDate],
						[PageItemVersion].[VersionModifiedUserName] AS [VersionModifiedUserName],
						[PageItemVersion].[VersionModifiedComment] AS [VersionModifiedComment],
						[PageItemVersion].[VersionReleasedDate] AS [VersionReleasedDate],
						[PageItemVersion].[VersionReleasedUserName] AS [VersionReleasedUserName],
						[PageItemVersion].[VersionReleasedComment] AS [VersionReleasedComment]
					FROM [PageItem] 
					LEFT JOIN [PageItemVersion]
					ON [PageItem].[ID]=[PageItemVersion].[VersionAssociatedID]");
		}

		/// <summary>
		/// Version rows alone, with their ID repeated as VersionID; unlike the three joined page
		/// item views it does not select RssFlag.
		/// </summary>
		private void createView_PageItemVersionView()
		{
			safeDropView("[PageItemVersionView]");
			_webProject.DataQuerier.ExecuteNonQuery(_webProject.ConnectionString,
				@"CREATE VIEW [PageItemVersionView]
					AS 
					SELECT 
						[PageItemVersion].[ID] AS [ID],
						[PageItemVersion].[ID] AS [VersionID],
						[PageItemVersion].[UniqueStoreID] AS [VersionUniqueStoreID],

						[PageItemVersion].[Name] AS [Name],
						[PageItemVersion].[FieldValues] AS [FieldValues],
						[PageItemVersion].[Excerpt] AS [Excerpt],
						[PageItemVersion].[Index] AS [Index],

						[PageItemVersion].[VersionNumber] AS [VersionNumber],
						[PageItemVersion].[VersionAssociatedID] AS [VersionAssociatedID],
						[PageItemVersion].[VersionModifiedDate] AS [VersionModifiedDate],
						[PageItemVersion].[VersionModifiedUserName] AS [VersionModifiedUserName],
						[PageItemVersion].[VersionModifiedComment] AS [VersionModifiedComment],
						[PageItemVersion].[VersionReleasedDate] AS [VersionReleasedDate],
						[PageItemVersion].[VersionReleasedUserName] AS [VersionReleasedUserName],
						[PageItemVersion].[VersionReleasedComment] AS [VersionReleasedComment]
					FROM [PageItemVersion]");
		}

		#region Upgrade all web project versions to version 9.0

		/// <summary>
		/// Script block put into template heads: when RSS generation is enabled it loops over the
		/// feeds for the current page's project folder and writes one alternate link per feed.
		/// </summary>
		private const string _RSS_SCRIPT_CODE = @"<$ if Context.Scope.CurrentWebProject.Settings.IsRssGenerationEnabled then $>
				<$ 
				dim feeds 
				set feeds = Context.Scope.CurrentWebProject.RssManager.GetAllFeedInfosForProjectFolder( Context.Scope.CurrentPage.ProjectFolder, Context.Scope.CurrentPage ) 
				dim i 
				for i=0 to feeds.Count-1
					dim info 
					set info = feeds.Item(i) 
				$>
					<link rel=""alternate"" type=""application/rss+xml"" title=""<$=info.RssFeedName$>"" href=""<$=info.RssFeedUrl$>"" />
				<$ next $>
			<$ end if $>";

		/// <summary>
		/// Text whose presence anywhere in a template, in any case, counts as the block being there
		/// already.
		/// </summary>
		private const string _RSS_PRESENT_CHECK_CODE = "Context.Scope.CurrentWebProject.Settings.IsRssGenerationEnabled";

		/// <summary>
		/// Inserts the RSS block before the first "&lt;/head", found case-insensitively, unless the
		/// check text is already present. Example:
		/// "&lt;head&gt;&lt;title&gt;t&lt;/title&gt;&lt;/head&gt;" gets the block and a newline
		/// just before "&lt;/head&gt;". Null or empty content and content without a head end tag
		/// come back unchanged.
		/// </summary>
		private static string checkInsertRss(
			string content
			)
		{
			if (string.IsNullOrEmpty(content)) return content;
			if (content.IndexOf(_RSS_PRESENT_CHECK_CODE, StringComparison.InvariantCultureIgnoreCase) < 0)
			{
				int pos;
				pos = content.IndexOf("</head", StringComparison.InvariantCultureIgnoreCase);
				if (pos >= 0)
				{
					string code;
					code = content.Insert(pos, _RSS_SCRIPT_CODE + Environment.NewLine);
					return code;
				}
				return content;
			}
			return content;
		}

		/// <summary>
		/// Rewrites a template file only when its text changed, keeping the encoding found on
		/// reading and applying the project's BOM setting; a null or missing file is ignored.
		/// </summary>
		private void checkInsertRss(
			FileInfo filePath
			)
		{
			if (filePath != null && filePath.Exists)
			{
				Encoding sourceEncoding;
				string fileContents = UnicodeString.ReadTextFile(filePath, out sourceEncoding);
				string fileContents2 = checkInsertRss(fileContents);
				if (fileContents != fileContents2)
				{
					UnicodeString.WriteTextFile(filePath, fileContents2, sourceEncoding, _webProject.Settings.WriteTextFilesWithBomIfApplicable, UnicodeString.HtmlCharSetChange.None);
				}
			}
		}

		/// <summary>Check if all templates have the by now mandatory RSS script code in their head regions (alternate links to the RSS feeds).</summary>
		public void CheckAddRssTemplateCode()
		{
			// Every file of each linked template project is checked, whatever its type; files
			// without a head end tag stay as they are.
			foreach (WebSettingsTemplateLink templateLink in _webProject.Settings.TemplateLinks)
			{
				FileInfo[] filePaths;
				filePaths = templateLink.TemplateProject.TemplateFileManager.GetFilePaths("*.*");
				foreach (FileInfo filePath in filePaths)
				{
					this.checkInsertRss(filePath);
				}
			}

			// Desktop layout templates are handled too unless the layout configuration is
			// protected; GetFiles() takes only the files directly in that folder.
			Layout desktopLayout = _webProject.Settings.DesktopLayout;
			if (desktopLayout != null && !desktopLayout.Configuration.IsProtected)
			{
				FileInfo[] filePaths;
				filePaths = desktopLayout.TemplatesFolderPath.GetFiles();
				foreach (FileInfo filePath in filePaths)
				{
					this.checkInsertRss(filePath);
				}
			}
		}

		#endregion

		#region Upgrade all web project versions to version 9.2

		/// <summary>
		/// Inserts #attribute(ZpomHtmlHeadBeforeEnd) before the first "&lt;/head" and
		/// #attribute(ZpomHtmlBodyAfterStart) after the first body start tag, each only when its
		/// name is not in the content yet, so a file that has one marker gets only the other.
		/// </summary>
		private static string checkInsertZpom(
			string content
			)
		{
			if (string.IsNullOrEmpty(content)) return content;
			string content2 = content;
			if (content2.IndexOf("ZpomHtmlHeadBeforeEnd", StringComparison.InvariantCultureIgnoreCase) < 0)
			{
				int pos;
				pos = content2.IndexOf("</head", StringComparison.InvariantCultureIgnoreCase);
				if (pos >= 0)
				{
					content2 = content2.Insert(pos, "#attribute(ZpomHtmlHeadBeforeEnd)" + Environment.NewLine);
				}
			}
			if (content2.IndexOf("ZpomHtmlBodyAfterStart", StringComparison.InvariantCultureIgnoreCase) < 0)
			{
				// The lazy pattern stops at the first > after "<body", and Singleline lets the tag
				// span lines. Example: for <body class="x"> followed by text, a newline and the
				// marker go directly after that >.
				Match bodyRegexMatch = Regex.Match(content2, @"<body.*?>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				if (bodyRegexMatch.Success)
				{
					int pos = bodyRegexMatch.Index + bodyRegexMatch.Length;
					// A body tag at the very end of the content gets no marker.
					if (pos < content2.Length)
					{
						content2 = content2.Insert(pos, Environment.NewLine + "#attribute(ZpomHtmlBodyAfterStart)");
					}
				}
			}
			return content2;
		}

		/// <summary>
		/// Makes sure both global attributes exist, keeping any current value and setting an empty
		/// string when there is none.
		/// </summary>
		private void doInsertCreateZpom()
		{
			string value;
			value = this._webProject.AttributeManager.GetGlobalAttribute("ZpomHtmlHeadBeforeEnd") ?? string.Empty;
			this._webProject.AttributeManager.SetGlobalAttribute("ZpomHtmlHeadBeforeEnd", value);

			value = this._webProject.AttributeManager.GetGlobalAttribute("ZpomHtmlBodyAfterStart") ?? string.Empty;
			this._webProject.AttributeManager.SetGlobalAttribute("ZpomHtmlBodyAfterStart", value);
		}

		/// <summary>Check to see if a specific file has got the #attribute(ZpomHtmlHeadBeforeEnd) and #attribute(ZpomHtmlBodyAfterStart) statements.</summary>
		public static void CheckInsertZpom(
			FileInfo filePath,
			bool writeTextFilesWithBomIfApplicable
			)
		{
			// Static and given the BOM flag as a parameter, so it needs no converter instance;
			// like the RSS version it writes only when the content changed.
			if (filePath != null && filePath.Exists)
			{
				Encoding sourceEncoding;
				string fileContents = UnicodeString.ReadTextFile(filePath, out sourceEncoding);
				string fileContents2 = checkInsertZpom(fileContents);
				if (fileContents != fileContents2)
				{
					UnicodeString.WriteTextFile(filePath, fileContents2, sourceEncoding, writeTextFilesWithBomIfApplicable, UnicodeString.HtmlCharSetChange.None);
				}
			}
		}

		/// <summary>Check if all templates have the by now mandatory #attribute(ZpomHtmlHeadBeforeEnd) and #attribute(ZpomHtmlBodyAfterStart) statements.</summary>
		public void CheckAddOnlineModuleTemplateCode()
		{
			// Template projects are handled by a TemplateProjectUpgradeConverter created with the
			// same force flag; the desktop layout files are handled directly below.
			foreach (WebSettingsTemplateLink templateLink in _webProject.Settings.TemplateLinks)
			{
				new TemplateProjectUpgradeConverter(templateLink.TemplateProject, this._force).CheckAddOnlineModuleTemplateCode(
					_webProject.Settings.WriteTextFilesWithBomIfApplicable);
			}

			Layout desktopLayout = _webProject.Settings.DesktopLayout;
			if (desktopLayout != null && !desktopLayout.Configuration.IsProtected)
			{
				FileInfo[] filePaths;
				filePaths = desktopLayout.TemplatesFolderPath.GetFiles();
				foreach (FileInfo filePath in filePaths)
				{
					CheckInsertZpom(filePath, _webProject.Settings.WriteTextFilesWithBomIfApplicable);
				}
			}

			// The global attributes are set only after all files have been processed.
			doInsertCreateZpom();
		}

		#endregion
	}
}
