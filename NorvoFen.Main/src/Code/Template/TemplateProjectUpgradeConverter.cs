/*
 * Moves a template project's stored version number up to 15, one step per pass, by running the
 * numbered update method for each version it passes. The version is read from and written to the
 * project settings as a string, and UpgradeDatabase loops on it, calling doUpgradeDatabase until
 * it reaches the latest value. Steps 1 to 7 all run the same rewrite of old script syntax over
 * every string column of every table and every file in the templates folder. Later steps add a
 * column, default rows and form templates, rename type values and hand module template files to
 * WebProjectUpgradeConverter. The data querier's cache is cleared before each pass so a step reads
 * what the earlier one wrote.
 */
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

using System.Reflection;

using Zeta.EnterpriseLibrary;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Data;
using Zeta.EnterpriseLibrary.Data.Base;

using NorvoFen.RuntimeBase.Code.Sys;
using NorvoFen.RuntimeBase.Code.DB;
using NorvoFen.RuntimeBusinessLogic.Code.DB;
using NorvoFen.Main.Code.Template;
using NorvoFen.Main.Code.Web;
using NorvoFen.RuntimeBusinessLogic.Code.Template.Entities;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Code.Template.Managers;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Code.Model;
using NorvoFen.RuntimeBusinessLogic.Code.ObjectBrowser.HooksAndCallbacks;
using NorvoFen.RuntimeBase.Code.Model;

namespace NorvoFen.Main.Code.Template
{
	/// <summary>
	/// Upgrades a TemplateProject from one version to another version.
	/// </summary>
	public class TemplateProjectUpgradeConverter : BaseUpgradeConverter, IDisposable
	{
		#region Members

		// =====================================================================

		private readonly TemplateProject _templateProject;
		/// <summary>
		/// When true, the one-time steps before and after the upgrade loop run even if the stored
		/// version already equals the latest one.
		/// </summary>
		private readonly bool _force; // for user option to upgrade database anyway, if this is false, it might be that already is up-to-date
		private bool _disposed;

		#endregion
		#region Construct and Destruct

		// =====================================================================

		#region TemplateProjectUpgradeConverter()

		/// <summary>
		/// TemplateProjectUpgradeConverter
		/// </summary>
		/// <param name="templateProject">template project instance</param>
		/// <param name="force">upgrade database even if database version is correct?</param>
		public TemplateProjectUpgradeConverter(TemplateProject templateProject, bool force)
		{
			_templateProject = templateProject;
			_force = force;

			// ensure that we can try to upgrade this version
			if (currentDatabaseVersion < minimumAllowedDatabaseVersion)
			{
				// With a minimum of 0, this only throws when the stored version reads as a
				// negative number; the message receives the current and the minimum version.
				throw new ApplicationException(string.Format(Resources.Str_TemplateProjectConverter_UpgradeThenOpenAgainInThisVersionOfNorvoFen , currentDatabaseVersion ,
																			   minimumAllowedDatabaseVersion ));
			}
		}

		#endregion
		#region ~TemplateProjectUpgradeConverter()

		/// <summary>
		/// ~TemplateProjectUpgradeConverter
		/// </summary>
		~TemplateProjectUpgradeConverter()
		{
			Dispose();
		}

		#endregion

		#endregion
		#region Properties

		// =====================================================================

		#region NeedUpgradeDatabase

		/// <summary>
		/// Does the database need an upgrade?
		/// </summary>
		public bool NeedUpgradeDatabase
		{
			// Compares the stored version with 15; once the loop in UpgradeDatabase has written 15
			// back, this turns false and the loop ends.
			get { return currentDatabaseVersion < latestDatabaseVersion; }
		}

		#endregion

		#endregion
		#region Methods

		// =====================================================================

		#region UpgradeDatabase()

		/// <summary>
		/// Upgrades the database to the latest version.
		/// </summary>
		public void UpgradeDatabase()
		{
			// Captured before the loop because the loop raises the stored version, after which
			// NeedUpgradeDatabase would read false and the after-step would be skipped.
			bool doUpgradeOnce = NeedUpgradeDatabase;
			// For example, a forced run on a project already at 15 still runs the version 1
			// rewrite once, though the loop below then does nothing.
			if (_force || doUpgradeOnce)
			{
				// force upgrade once even if database version is up-to-date
				performOneTimeUpdateBefore();
			}

			// execute the upgrades version by version
			// this way, projects from version 'x' can be migrated to the current version
			while (NeedUpgradeDatabase)
			{
				// A project at 0 moves through 1, 2, 3 and 4 with one call each, then the call
				// made at 4 runs steps 5 through 15 together and returns 15.
				int targetVersion = doUpgradeDatabase(currentDatabaseVersion , latestDatabaseVersion);
				// The version is only written when it grows, so a return of 0 leaves it unchanged.
				if (targetVersion > 0 && targetVersion > currentDatabaseVersion)
				{
					// Writes through the property into the project settings, so
					// NeedUpgradeDatabase sees the new value on its next check.
					currentDatabaseVersion = targetVersion;
				}
			}

			if (_force || doUpgradeOnce)
			{
				// force upgrade once even if database version is up-to-date
				performOneTimeUpdateAfter();
			}
		}

		#endregion
		#region Dispose()

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			// Dispose only flips the flag; there is nothing to release, so repeated calls,
			// including the one from the finalizer, have no further effect.
			if (_disposed)
				return;
			_disposed = true;

			// nothing
		}

		#endregion
		#region latestDatabaseVersion

		/// <summary>
		/// latest database version
		/// </summary>
		private static int latestDatabaseVersion
		{
			// Must match the highest step handled in doUpgradeDatabase, since UpgradeDatabase
			// loops until the stored version reaches this value.
			get { return 15; }
		}
		#endregion
		#region minimumAllowedDatabaseVersion

		/// <summary>
		/// minimum allowed database version
		/// </summary>
		private static int minimumAllowedDatabaseVersion
		{
			get { return 0; }
		}

		#endregion
		#region currentDatabaseVersion

		/// <summary>
		/// Gets/sets the database version.
		/// </summary>
		private int currentDatabaseVersion
		{
			// Reads the version string from the project settings with 0 as its default value, and
			// a project at 0 goes through every step.
			get { return ConvertHelper.ToInt32(_templateProject.Settings.DatabaseVersion , 0); }
			// Stored back as its decimal string form.
			set { _templateProject.Settings.DatabaseVersion = value.ToString(); }
		}

		#endregion
		#region performOneTimeUpdateBefore()

		/// <summary>
		/// Performs another update before an actual database version update.
		/// </summary>
		private void performOneTimeUpdateBefore()
		{
			// always perform the "fixing-stuff" update we do when a database version change occurs
			performUpdateToVersion1();
		}

		#endregion
		#region performOneTimeUpdateAfter()

		/// <summary>
		/// Performs another update after an actual database version update.
		/// </summary>
		private static void performOneTimeUpdateAfter()
		{
			// nothing to do atm
		}

		#endregion
		#region doUpgradeDatabase()

		/// <summary>
		/// 1) checks if database meta data etc. is recent enough for upgrade
		/// 2) executes db upgrade methods to update the database version by version
		/// </summary>
		/// <param name="currentVersion">current DB version</param>
		/// <param name="latestVersion">latest DB version</param>
		/// <returns>upgraded to what DB version?</returns>
		private int doUpgradeDatabase(int currentVersion , int latestVersion)
		{
			// invalidate complete cache!
			_templateProject.DataQuerier.CacheManager.InvalidateData();

			// execute correct upgrade method!
			Boolean havePerformed = false;
			// Stays 0 when no block runs, which happens only when the current version is 15 or
			// more.
			int upgradeVersion = 0;

			// Each block runs when the current version is below its target; blocks 1 to 4 also set
			// havePerformed, so only the first of those four runs in one call.
			int targetVersion = 1;
			if (currentVersion < targetVersion)
			{
				performUpdateToVersion1();
				havePerformed = true;
				upgradeVersion = targetVersion;
			}

			targetVersion = 2;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion2();
				havePerformed = true;
				upgradeVersion = targetVersion;
			}

			targetVersion = 3;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion3();
				havePerformed = true;
				upgradeVersion = targetVersion;
			}

			targetVersion = 4;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion4();
				havePerformed = true;
				upgradeVersion = targetVersion;
			}

			// From here on havePerformed is not set, so once this block runs every later block
			// runs too in the same call, each raising upgradeVersion, which ends at 15.
			targetVersion = 5;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion5();
				upgradeVersion = targetVersion;
			}

			targetVersion = 6;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion6();
				upgradeVersion = targetVersion;
			}

			targetVersion = 7;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion7();
				upgradeVersion = targetVersion;
			}

			targetVersion = 8;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion8();
				upgradeVersion = targetVersion;
			}
			
			targetVersion = 9;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion9();
				upgradeVersion = targetVersion;
			}

			targetVersion = 10;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion10();
				upgradeVersion = targetVersion;
			}

			targetVersion = 11;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion11();
				upgradeVersion = targetVersion;
			}

			targetVersion = 12;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion12();
				upgradeVersion = targetVersion;
			}

			targetVersion = 13;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion13();
				upgradeVersion = targetVersion;
			}

			targetVersion = 14;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion14();
				upgradeVersion = targetVersion;
			}

			targetVersion = 15;
			if (havePerformed == false && currentVersion < targetVersion)
			{
				performUpdateToVersion15();
				upgradeVersion = targetVersion;
			}
			// Returns the highest version whose step ran in this call.
			return upgradeVersion;
		}

		#endregion

		#region performUpdateToVersion1()

		/// <summary>
		/// performUpdateToVersion1
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion1()
		{
			
			// database script syntax
			string[] tableNames = _templateProject.DataQuerier.GetTableNames();
			// A null table list skips the database part, but the template files below are still
			// processed.
			if (tableNames != null)
			{
				foreach (string tableName in tableNames)
				{
					// A separate updater per table, opened on all rows and columns and disposed at
					// the end of each iteration.
					using (IAdoNetUpdater updater = _templateProject.DataQuerier.CreateUpdater())
					{
						updater.Open(string.Format("SELECT * FROM [{0}]" , tableName));
						if (updater.Rows != null)
						{
							bool atLeastOneRowChanged = false;
							foreach (DataRow drUpdate in updater.Rows)
							{
								foreach (DataColumn column in updater.Table.Columns)
								{
									// Only string columns are rewritten; columns of other types
									// keep their values.
									if (column.DataType == typeof (string))
									{
										string value;
										DBHelper.ReadField(out value , drUpdate[column]);
										string newValue = ReplaceScriptSyntax(value);
										// Cells whose text did not change are not assigned, so
										// rows without old syntax stay unmodified.
										if (newValue != value)
										{
											drUpdate[column] = DBHelper.WriteField(newValue);
											atLeastOneRowChanged = true;
										}
									}
								}
							}
							// Update is called only when some cell in the table changed, so a
							// table with no old syntax is never written.
							if (atLeastOneRowChanged)
							{
								updater.Update();
							}
						}
					}
				}
			}
			

			// template scripting code
			if (_templateProject.Settings.TemplatesFolder.Exists)
			{
				// GetFiles without arguments lists only the folder's top-level files, so files in
				// subfolders are not converted.
				FileInfo[] files = _templateProject.Settings.TemplatesFolder.GetFiles();
				foreach (FileInfo file in files)
				{
					string content = UnicodeString.ReadTextFile(file);
					string changedContent = ReplaceScriptSyntax(content);
					// A file is rewritten only when its text changed, using the host's encoding
					// and BOM setting.
					if (changedContent != content)
					{
						// write back changes
						UnicodeString.WriteTextFile(file , changedContent , Host.Current.WrittenTextFileEncoding , Host.Current.WriteTextFilesWithBomIfApplicable , UnicodeString.HtmlCharSetChange.Update);
					}
				}//foreach
			}//if
		}

		#endregion

		#region performUpdateToVersion2()

		/// <summary>
		/// performUpdateToVersion2
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion2()
		{
			// Steps 2 to 7 repeat the version 1 rewrite; the rewritten forms no longer match their
			// own patterns, so the repeats do not stack prefixes or calls.
			performUpdateToVersion1();
		}

		#endregion

		#region performUpdateToVersion3()

		/// <summary>
		/// performUpdateToVersion3
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion3()
		{
			performUpdateToVersion1();
		}

		#endregion

		#region performUpdateToVersion4()

		/// <summary>
		/// performUpdateToVersion4
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion4()
		{
			performUpdateToVersion1();
		}

		#endregion

		#region performUpdateToVersion5()

		/// <summary>
		/// performUpdateToVersion5
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion5()
		{
			performUpdateToVersion1();
		}

		#endregion

		#region performUpdateToVersion6()

		/// <summary>
		/// performUpdateToVersion6
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion6()
		{
			performUpdateToVersion1();
		}

		#endregion

		#region performUpdateToVersion7()

		/// <summary>
		/// performUpdateToVersion7
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion7()
		{
			performUpdateToVersion1();
		}

		#endregion

		#region performUpdateToVersion8()

		/// <summary>
		/// performUpdateToVersion8
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion8()
		{
			// TextTemplate.ReferenceUniqueID changed
			if (! _templateProject.DataQuerier.ContainsTableColumn("[TextTemplate]" , "[ReferenceUniqueID]"))
			{
				// The column check keeps a rerun from trying to add the column a second time.
				_templateProject.DataQuerier.ExecuteNonQuery("ALTER TABLE [TextTemplate] ADD COLUMN [ReferenceUniqueID] TEXT(255)");
			}
		}

		#endregion

		#region performUpdateToVersion9()

		/// <summary>
		/// performUpdateToVersion9
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion9()
		{
			// template resources missing for fine thickbox
			if (_templateProject.Settings.TemplatesFolder.Exists)
			{
				FileInfo[] files = _templateProject.Settings.TemplatesFolder.GetFiles();
				foreach (FileInfo file in files)
				{
					string content = UnicodeString.ReadTextFile(file);
					// Files that already mention thickbox.css are skipped, so a rerun does not
					// insert the stylesheet link twice.
					if (content.IndexOf("thickbox.css" , StringComparison.InvariantCultureIgnoreCase) < 0)
					{
						// Replace acts on every "</head>" in the file, putting the link element
						// and a line break in front of each; a file without that tag stays the
						// same and is not written.
						string changedContent = content.Replace("</head>" , 
							string.Format("{0}{1}</head>", "<link rel=\"stylesheet\" type=\"text/css\" href=\"../_media/../media/Scripting/ThickBox/thickbox.css\" media=\"screen\">",
							Environment.NewLine));

						if (changedContent != content)
						{
							// write back changes
							UnicodeString.WriteTextFile(file , changedContent , Host.Current.WrittenTextFileEncoding , Host.Current.WriteTextFilesWithBomIfApplicable , UnicodeString.HtmlCharSetChange.Update);
						}
					}
				}//foreach
			}//if
		}

		#endregion

		#region performUpdateToVersion10()

		/// <summary>
		/// performUpdateToVersion10
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion10()
		{
			// fix: "Archiv.News.Default" area missing
			string areaName = (Resources.Str_TemplateProjectUpgradeConverter_PerformUpdateToVersion10_News ?? string.Empty).Replace("'" , "''");

			// Doubling single quotes keeps the resource text inside the SQL string literal, and a
			// null resource becomes an empty name.
			object existingCountObj = _templateProject.DataQuerier.ExecuteValue(string.Format(@"SELECT COUNT(*) 
							FROM [GridTemplate] 
							WHERE [Name]='{0}' AND [Type]='Area' " , areaName));

			int existingCount = ConvertHelper.ToInt32(existingCountObj);
			// A count of 0 means no Area row with this name exists, so exactly one is inserted; a
			// rerun finds it and inserts nothing.
			if (existingCount <= 0)
			{
				// no default ? add it
				_templateProject.DataQuerier.ExecuteNonQuery(
					string.Format(@"INSERT INTO [GridTemplate] 
						([Name], [Type])
						VALUES
						('{0}', 'Area')" , areaName));
			}
		}

		#endregion

		#region performUpdateToVersion11()

		/// <summary>
		/// performUpdateToVersion11
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion11()
		{
			// fix / syntax change for
			// - "<form"

			// add text template "Form_FileUpload"
			TextTemplate template = _templateProject.TextTemplateManager.GetTextTemplate("Form_FileUpload");
			// The default file upload snippet is created only when no template of that name
			// exists, so one the project already has is kept as it is.
			if (DBObjectBase.IsNullOrEmpty(template))
			{
				template = new TextTemplate(_templateProject);
				template.Name = "Form_FileUpload";
				template.Type = TextTemplate.TextTemplateType.Formular;
				template.Value = "<td valign=\"top\">%LABEL</td><td valign=\"top\"><input type=\"file\" name=\"F%FIELD\"></td>";
				template.Store();
			}

			TextTemplate[] allTemplates = _templateProject.TextTemplateManager.GetAllTextTemplates();
			if (allTemplates != null)
			{
				foreach (TextTemplate allTemplate in allTemplates)
				{
					// Only form-type templates that contain a form tag and no multipart marker are
					// changed, which stops a second run from adding the enctype attribute again.
					if ((allTemplate.Type == TextTemplate.TextTemplateType.Formular) && allTemplate.Value.Contains("<form") && (! allTemplate.Value.Contains("multipart/form-data")))
					{
						// Every "<form" in the value gets the attribute, so a template holding two
						// forms changes both.
						allTemplate.Value = allTemplate.Value.Replace("<form" , "<form enctype=\"multipart/form-data\"");
						allTemplate.Store();
					}
				}
			}
		}

		#endregion

		#region performUpdateToVersion12()

		/// <summary>
		/// performUpdateToVersion12
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion12()
		{
			// add text template "Form_AdditionalText"
			// 
			// add additional Text as Form_Hidden could conflict with the <input type="hidden" value ="value">
			TextTemplate template = _templateProject.TextTemplateManager.GetTextTemplate("Form_AdditionalText");
			// As in version 11, an existing template of this name is kept unchanged.
			if (DBObjectBase.IsNullOrEmpty(template))
			{
				template = new TextTemplate(_templateProject);
				template.Name = "Form_AdditionalText";
				template.Type = TextTemplate.TextTemplateType.Formular;
				template.Value = "<input type = \"hidden\" name=\"F%FIELD\" value = \"%LABEL\">";
				template.Store();
			}
		}

		#endregion

		#region performUpdateToVersion13()

		/// <summary>
		/// performUpdateToVersion13
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion13()
		{
			// Renames the type value 'Formular' to 'Form' in four tables by plain SQL; rows
			// already at 'Form' are untouched, so running it again changes nothing.
			_templateProject.DataQuerier.ExecuteNonQuery(
				string.Format(@"Update [GridTemplate] 
					SET [Type]='Form'
					WHERE [Type]='Formular'"));


			_templateProject.DataQuerier.ExecuteNonQuery(
				string.Format(@"Update [ItemTemplate] 
					SET [Type]='Form'
					WHERE [Type]='Formular'"));

			_templateProject.DataQuerier.ExecuteNonQuery(
				string.Format(@"Update [TagTemplate] 
					SET [Type]='Form'
					WHERE [Type]='Formular'"));

			_templateProject.DataQuerier.ExecuteNonQuery(
				string.Format(@"Update [TextTemplate] 
					SET [Type]='Form'
					WHERE [Type]='Formular'"));
		}

		#endregion

		#region performUpdateToVersion14()

		/// <summary>
		/// performUpdateToVersion14
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion14()
		{
			// Uses the host's BOM setting through the parameterless overload.
			CheckAddOnlineModuleTemplateCode();
		}

		#endregion

		#region performUpdateToVersion15()

		/// <summary>
		/// performUpdateToVersion15
		/// </summary>
		[Obfuscation(Exclude=true)]
		private void performUpdateToVersion15()
		{
			// fix / syntax change for
			// - complete new text template "Form_Text_Password"
			// 
			// add text template "Form_Text_Password"
			TextTemplate template = _templateProject.TextTemplateManager.GetTextTemplate("Form_Text_Password");
			// Created only when missing, like the other default form templates.
			if (DBObjectBase.IsNullOrEmpty(template))
			{
				template = new TextTemplate(_templateProject);
				template.Name = "Form_Text_Password";
				template.Type = TextTemplate.TextTemplateType.Formular;
				template.Value = "<input type=\"password\" name=\"F%FIELD\" value=\"%DEFAULT\" size=\"%WIDTH\">";
				template.Store();
			}
		}

		#endregion

		#region ReplaceScriptSyntax()

		/// <summary>
		/// Should the script syntax be updated in the templates?
		/// </summary>
		/// <param name="content">template content</param>
		internal static string ReplaceScriptSyntax(string content)
		{
			// Null and empty input are returned as they are, so callers can pass empty cells and
			// empty files.
			if (string.IsNullOrEmpty(content))
			{
				return content;
			}

			// fix keys case sensitive 
			content = Regex.Replace(content , @"\bCurrentArticle\.Values\s*\(" , "CurrentArticle.Values.GetValue(" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			// These call rewrites run before the scope prefixing below: "
			// CurrentDatabaseItem.Values (1)" becomes " CurrentDatabaseItem.Values.GetValue(1)"
			// here and " Context.Scope.CurrentDatabaseItem.Values.GetValue(1)" at the end.
			content = Regex.Replace(content , @"\bCurrentDatabaseItem\.Values\s*\(" , "CurrentDatabaseItem.Values.GetValue(" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			// Runs before CurrentWeb is renamed further down, since afterwards the text would read
			// Context.Scope.CurrentWebProject and this pattern would no longer match.
			content = Regex.Replace(content , @"\bCurrentWeb\.Attributes\.Item\s*\(" , "CurrentWeb.Attributes.GetItem(" , RegexOptions.IgnoreCase | RegexOptions.Singleline);


			// fix page.PageItems
			content = Regex.Replace(content , @"page\.PageItems\b" , "page.ScriptingGetPageItems( Library.VersioningVersion )" , RegexOptions.IgnoreCase | RegexOptions.Singleline);

			// TextTemplate.Position field changed to TextTemplate.OrderPosition
			content = Regex.Replace(content , @"\.Position\b" , ".OrderPosition" , RegexOptions.IgnoreCase | RegexOptions.Singleline);

			// fix page.GetPageItems(Library.VersioningVersion) to page.ScriptingGetPageItems(Library.VersioningVersion)
			content = Regex.Replace(content , @"page\.GetPageItems\(\s*Library\.VersioningVersion\s*\)" , "page.ScriptingGetPageItems( Library.VersioningVersion )" , RegexOptions.IgnoreCase | RegexOptions.Singleline);

			// replace Library.PumpMessages with Library.CheckAsyncStopProcessing
			content = Regex.Replace(content , @"\bLibrary.PumpMessages\b" , "Library.CheckAsyncStopProcessing" , RegexOptions.IgnoreCase | RegexOptions.Singleline);

			// replace DynSettings with DynamicSettings
			content = Regex.Replace(content , @"\bDynSettings\b" , "DynamicSettings" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			// Runs after the DynSettings rename, so old and new spellings both end up as
			// DynamicSettings.GetValue(.
			content = Regex.Replace(content , @"\bDynamicSettings\.Item\s*\(" , "DynamicSettings.GetValue(" , RegexOptions.IgnoreCase | RegexOptions.Singleline);

			// replace non-scoped objects with scope-referred objects
			// * CurrentItem is obsolete!
			content = Regex.Replace(content , @"([^\.])\bLibrary\b" , "$1Context.Scope.Library" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			// Like the Library rewrite, each pattern needs one non-dot character before the name
			// and keeps it through $1; a name after a dot, such as the Library in "(
			// Context.Scope.Library.VersioningVersion )", is skipped, and so is a name at the very
			// first character.
			content = Regex.Replace(content , @"([^\.])\bCurrentWeb\b" , "$1Context.Scope.CurrentWebProject" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			// CurrentWeb above already became Context.Scope.CurrentWebProject, whose new name
			// follows a dot, so this line only prefixes names written as CurrentWebProject from
			// the start.
			content = Regex.Replace(content , @"([^\.])\bCurrentWebProject\b" , "$1Context.Scope.CurrentWebProject" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			content = Regex.Replace(content , @"([^\.])\bCurrentGrid\b" , "$1Context.Scope.CurrentGrid" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			content = Regex.Replace(content , @"([^\.])\bCurrentPageItem\b" , "$1Context.Scope.CurrentPageItem" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			content = Regex.Replace(content , @"([^\.])\bCurrentArticle\b" , "$1Context.Scope.CurrentArticle" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			// The trailing word boundary keeps this from touching CurrentDatabaseItem, which has
			// its own line; the same holds for CurrentPage and CurrentPageItem.
			content = Regex.Replace(content , @"([^\.])\bCurrentDatabase\b" , "$1Context.Scope.CurrentDatabase" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			content = Regex.Replace(content , @"([^\.])\bCurrentPage\b" , "$1Context.Scope.CurrentPage" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			// The older CurrentItem name is mapped to CurrentPage, not to a scope name of its own.
			content = Regex.Replace(content , @"([^\.])\bCurrentItem\b" , "$1Context.Scope.CurrentPage" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			content = Regex.Replace(content , @"([^\.])\bCurrentProjectFolder\b" , "$1Context.Scope.CurrentProjectFolder" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			content = Regex.Replace(content , @"([^\.])\bCurrentTemplate\b" , "$1Context.Scope.CurrentTemplate" , RegexOptions.IgnoreCase | RegexOptions.Singleline);
			content = Regex.Replace(content , @"([^\.])\bCurrentDatabaseItem\b" , "$1Context.Scope.CurrentDatabaseItem" , RegexOptions.IgnoreCase | RegexOptions.Singleline);

			// finished
			return content;
		}

		#endregion
		#region CheckAddOnlineModuleTemplateCode()

		/// <summary>
		/// Checks all module templates of a webproject, and add the neccessary code for
		/// online appearance mode.
		/// </summary>
		/// <param name="writeTextFilesWithBomIfApplicable">if true, <see cref="UnicodeString.BOM">BOM</see> is written if 
		/// the encoding requires this.</param>
		public void CheckAddOnlineModuleTemplateCode(bool writeTextFilesWithBomIfApplicable)
		{
			// Every file the manager returns for "*.*" is passed on, whatever its extension.
			FileInfo []files = _templateProject.TemplateFileManager.GetFilePaths("*.*");
			foreach(FileInfo fi in files)
			{
				// Each file goes to WebProjectUpgradeConverter.CheckInsertZpom together with the
				// BOM flag given by the caller.
				WebProjectUpgradeConverter.CheckInsertZpom(fi , writeTextFilesWithBomIfApplicable);
			}// foreach(fi)
		}

		#endregion
		#region CheckAddOnlineModuleTemplateCode() #2

		/// <summary>
		/// Checks all module templates of a webproject, and add the neccessary code for
		/// online appearance mode.
		/// </summary>
		public void CheckAddOnlineModuleTemplateCode()
		{
			// Uses the host's current BOM setting, the same one the version 1 and version 9 steps
			// use when they write files.
			CheckAddOnlineModuleTemplateCode(Host.Current.WriteTextFilesWithBomIfApplicable);
		}

		#endregion

		#endregion
	}
}
