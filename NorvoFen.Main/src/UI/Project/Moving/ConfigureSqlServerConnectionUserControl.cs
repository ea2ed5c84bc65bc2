/*
 * Builds a SQL Server connection (server, authentication mode, credentials, database) from editors
 * and turns it into a SqlServerMoveConfiguration, and can load one back into the editors. Every
 * edit calls PerformUpdateUI, whose DoUpdateUI override enables the credential boxes and the
 * database controls depending on what has been entered. The server list is filled once, from a
 * network enumeration, the first time it pops up. The database list is filled by connecting to the
 * server whenever it is empty, and is cleared when the server text changes, on refresh and after a
 * database is created. Saved settings use keys prefixed with Parent.Name, so the control must be
 * parented before SaveSettings or RestoreSettings is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.Tools.Text;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Moving;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

namespace NorvoFen.Main.Project.Moving
{
  public partial class ConfigureSqlServerConnectionUserControl :
    DevExpressXtraUserControlBase, IMoveConfigurationControl
  {
    /// <summary>
    /// Set before the enumeration runs, so an enumeration that throws or finds nothing is not
    /// repeated while this control lives.
    /// </summary>
    private bool _serversFilled;

    /// <summary>
    /// Two controls match when both are this type and their trimmed server and database texts are
    /// equal ignoring case, so " srv\SQL " matches "SRV\sql"; authentication and credentials are
    /// not compared.
    /// </summary>
    public bool IsSameAs(IMoveConfigurationControl other)
    {
      var o = other as ConfigureSqlServerConnectionUserControl;
      if (o == null)
      {
        return false;
      }
      return
        string.Compare(serverNameComboBox.Text.Trim(), o.serverNameComboBox.Text.Trim(),
                       StringComparison.OrdinalIgnoreCase) == 0 &&
        string.Compare(databaseComboBox.Text.Trim(), o.databaseComboBox.Text.Trim(),
                       StringComparison.OrdinalIgnoreCase) == 0;
    }

    public ConfigureSqlServerConnectionUserControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// With ignoreDB false, a database counts only if it is selected in the list; database text set
    /// without a matching item leaves SelectedIndex at -1.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    public bool IsValid(bool ignoreDB)
    {
      return serverNameComboBox.Text.Trim().Length > 0
             && (ignoreDB || databaseComboBox.SelectedIndex >= 0); // Ignore database.
    }

    /// <summary>
    /// The getter checks only the server, so it can return a configuration with no database chosen;
    /// a blank database falls back to master. It returns null when the server is blank.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    public IMoveConfiguration Configuration
    {
      get
      {
        if (IsValid(true))
        {
          var connectionStringBuilder =
            new SqlConnectionStringBuilder
              {
                DataSource = serverNameComboBox.Text.Trim(),
                InitialCatalog = String.IsNullOrEmpty(databaseComboBox.Text.Trim())
                                   ? "master"
                                   : databaseComboBox.Text.Trim()
              };
          // Index 0 means integrated security; any other index uses a SQL login with the trimmed
          // user name and the password exactly as typed.
          if (authenticationComboBox.SelectedIndex == 0)
          {
            connectionStringBuilder.IntegratedSecurity = true;
          }
          else
          {
            connectionStringBuilder.IntegratedSecurity = false;
            connectionStringBuilder.UserID = userNameTextBox.Text.Trim();
            connectionStringBuilder.Password = passwordTextBox.Text;
          }
          var conf = new SqlServerMoveConfiguration();
          conf.Initialize(connectionStringBuilder);
          return conf;
        }
        return null;
      }
      set
      {
        if (value == null)
        {
          // Clearing leaves the authentication choice and credentials as they were.
          serverNameComboBox.Text = null;
          databaseComboBox.SelectedIndex = -1;
        }
        else
        {
          var connectionStringBuilder =
            new SqlConnectionStringBuilder(value.DataQuerier.ConnectionString.ConnectionString);
          serverNameComboBox.Text = connectionStringBuilder.DataSource;
          // Set as text, so it can name a database that is not yet in the list.
          databaseComboBox.Text = connectionStringBuilder.InitialCatalog;
          if (connectionStringBuilder.IntegratedSecurity)
          {
            authenticationComboBox.SelectedIndex = 0;
          }
          else
          {
            authenticationComboBox.SelectedIndex = 1;
            userNameTextBox.Text = connectionStringBuilder.UserID;
            passwordTextBox.Text = connectionStringBuilder.Password;
          }
        }
        base.PerformUpdateUI(null);
      }
    }

    public void SaveSettings()
    {
      // Keys are prefixed with the parent's name, so each hosting parent keeps its own values; a
      // null Parent throws here.
      PersistanceHelper.SaveValue(Parent.Name + "MoveWizard.Sql.ServerName", serverNameComboBox.Text);
      PersistanceHelper.SaveValue(Parent.Name + "MoveWizard.Sql.Authentication", authenticationComboBox.SelectedIndex);
      PersistanceHelper.SaveValue(Parent.Name + "MoveWizard.Sql.UserName", userNameTextBox.Text);
      // Stored through EncryptString and read back through DecryptString in RestoreSettings; the
      // two must stay paired.
      PersistanceHelper.SaveValue(Parent.Name + "MoveWizard.Sql.Password", StringHelper.EncryptString(passwordTextBox.Text));
      PersistanceHelper.SaveValue(Parent.Name + "MoveWizard.Sql.Database", databaseComboBox.Text);
    }

    public void RestoreSettings()
    {
      // Setting the server text raises TextChanged, which clears the database list; the list is
      // refilled further down.
      serverNameComboBox.Text = PersistanceHelper.RestoreValue(Parent.Name + "MoveWizard.Sql.ServerName", serverNameComboBox.Text);
      // Falls back to 0 (integrated security) when nothing was saved.
      authenticationComboBox.SelectedIndex = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(Parent.Name + "MoveWizard.Sql.Authentication", 0));
      userNameTextBox.Text = PersistanceHelper.RestoreValue(Parent.Name + "MoveWizard.Sql.UserName", userNameTextBox.Text);
      // The default is passed through EncryptString so it goes through the same DecryptString call
      // as a stored value.
      passwordTextBox.Text = StringHelper.DecryptString(PersistanceHelper.RestoreValue(Parent.Name + "MoveWizard.Sql.Password", StringHelper.EncryptString(passwordTextBox.Text)));
      // Runs first so databaseComboBox.Enabled reflects the restored server, authentication and
      // user before deciding whether to connect.
      PerformUpdateUI(null);
      if (databaseComboBox.Enabled)
      {
        databaseComboBox_DropDown(null, null);
      }
      // If the saved name is not in the list, for example because the server could not be reached,
      // the current selection is kept.
      var database = databaseComboBox.Properties.Items.IndexOf(PersistanceHelper.RestoreValue(Parent.Name + "MoveWizard.Sql.Database", databaseComboBox.Text));
      if (database >= 0)
      {
        databaseComboBox.SelectedIndex = database;
      }
    }

    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    public override void DoUpdateUI(UpdateUIInformation information)
    {
      // Nothing is updated in the designer, while the application is exiting, or when the
      // controller says this update should be skipped.
      if (!DesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
      {
        base.DoUpdateUI(information);
        userNameTextBox.Enabled = passwordTextBox.Enabled = 
          authenticationComboBox.SelectedIndex == 1;
        // For example, server "srv", SQL login and a blank user name disable both; typing a user
        // name enables them.
        databaseComboBox.Enabled = buttonNewDB.Enabled =
          serverNameComboBox.Text.Trim().Length > 0
          && (authenticationComboBox.SelectedIndex == 0
              || userNameTextBox.Text.Trim().Length > 0);
      }
    }

    private void serverNameTextBox_TextChanged(object sender, EventArgs e)
    {
      base.PerformUpdateUI(null);
      // Drops databases read from the previous server so the next popup or refresh queries the new
      // one.
      databaseComboBox.Properties.Items.Clear();
    }

    private void authenticationComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      base.PerformUpdateUI(null);
    }

    private void userNameTextBox_TextChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void passwordTextBox_TextChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void databaseComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    private void databaseComboBox_DropDown(object sender, EventArgs e)
    {
      // Connects only when the list is empty and a server is entered, so repeated popups do not
      // reconnect; callers clear the list to force a reload.
      if (databaseComboBox.Properties.Items.Count <= 0
          && !String.IsNullOrEmpty(serverNameComboBox.Text.Trim()))
      {

        using (new WaitCursor(this))
        {

          // No InitialCatalog is set, so the connection opens in the login's default database.
          var connectionStringBuilder = new SqlConnectionStringBuilder();
          connectionStringBuilder.DataSource = serverNameComboBox.Text.Trim();
          if (authenticationComboBox.SelectedIndex == 0)
          {
            connectionStringBuilder.IntegratedSecurity = true;
          }
          else
          {
            connectionStringBuilder.IntegratedSecurity = false;
            connectionStringBuilder.UserID = userNameTextBox.Text.Trim();
            connectionStringBuilder.Password = passwordTextBox.Text;
          }

          try
          {
            using (var sqlConn = new SqlConnection(connectionStringBuilder.ConnectionString))
            {
              sqlConn.Open();
              // The Databases schema collection returns one row per database, with the name in the
              // database_name column.
              DataTable table = sqlConn.GetSchema("Databases");
              sqlConn.Close();
              var items = new List<string>();
              foreach (DataRow row in table.Rows)
              {
                var databaseName = (string) row["database_name"];
                // System databases are left out, compared case-insensitively; buttonNewDB_Click
                // uses the same four names.
                if (databaseName.ToLowerInvariant() != "master" &&
                    databaseName.ToLowerInvariant() != "model" &&
                    databaseName.ToLowerInvariant() != "msdb" &&
                    databaseName.ToLowerInvariant() != "tempdb")
                {
                  items.Add(databaseName);
                }
              }
              items.Sort();
              foreach (var item in items)
              {
                databaseComboBox.Properties.Items.Add(item);
              }
            }
          }
          catch (SqlException ex)
          {
            // Only SqlException is caught; the list stays empty, so the next popup tries again.
            LogCentral.Current.LogWarn(
                    String.Format("Ignoring SQL exception when accessing server '{0}'.",
                    serverNameComboBox.Text.Trim()),ex);
          }
        }
      }
    }

    private void configureSqlServerConnectionUserControl_Load(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void buttonNewDB_Click(object sender, EventArgs e)
    {
      // Existing and system database names are passed to the form through Initialize.
      using (var newDatabaseForm = new NewSqlServerDatabaseForm())
      {
        var exceptDatabases = new List<string>
                                { "master", "model", "msdb", "tempdb" };
        foreach (var o in databaseComboBox.Properties.Items)
        {
          exceptDatabases.Add((string) o);
        }
        newDatabaseForm.Initialize(exceptDatabases.ToArray());
        if (newDatabaseForm.ShowDialog(this) == DialogResult.OK)
        {
          // Configuration reads the current editors, so it is non-null while the button is
          // enabled, which needs a server. A closing bracket is doubled so the name stays inside
          // the bracketed identifier: a]b becomes [a]]b].
          Configuration.DataQuerier.ExecuteNonQuery(
            String.Format("CREATE DATABASE [{0}]",(newDatabaseForm.NewDatabaseName ?? string.Empty).Replace("]", "]]")));
          // Reloads the list so the new database appears, then selects it by text.
          databaseComboBox.Properties.Items.Clear();
          databaseComboBox_DropDown(null,null); // fill new
          databaseComboBox.Text = newDatabaseForm.NewDatabaseName;
          PerformUpdateUI(null);
        }
      }
    }

    private void buttonRefresh_Click(object sender, EventArgs e)
    {
      // Clearing first makes the fill connect again instead of keeping the current list.
      databaseComboBox.Properties.Items.Clear();
      databaseComboBox_DropDown(null, null); // fill new
      PerformUpdateUI(null);
    }

    private void serverNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      PerformUpdateUI(null);
    }

    private void serverNameComboBox_DropDown(object sender, EventArgs e)
    {
      checkFillServers();
    }

    /// <summary>
    /// Rows with no instance name give the server name alone, otherwise "server\instance":
    /// ServerName SRV with InstanceName SQLEXPRESS gives SRV\SQLEXPRESS. Entries are sorted with
    /// the default string comparer.
    /// </summary>
    private void checkFillServers()
    {
      if (!_serversFilled)
      {
        using (new WaitCursor(this, WaitCursorOption.ReplaceDefault))
        {
          _serversFilled = true;
          DataTable table = SqlDataSourceEnumerator.Instance.GetDataSources();
          var items = new List<string>();
          foreach (DataRow row in table.Rows)
          {
            string serverPart = ConvertHelper.ToString(row["ServerName"]);
            string instancePart = ConvertHelper.ToString(row["InstanceName"]);
            if (String.IsNullOrEmpty(instancePart))
            {
              items.Add(serverPart);
            }
            else
            {
              items.Add(String.Format("{0}\\{1}", serverPart, instancePart));
            }
          }
          items.Sort();
          serverNameComboBox.Properties.Items.AddRange(
            Array.ConvertAll(items.ToArray(),
                             delegate(string x) { return (object)x; }));
        }
      }
    }

    /// <summary>
    /// Both QueryPopUp and Popup call this; the flag makes the second call return at once.
    /// </summary>
    private void serverNameComboBox_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
    {
      checkFillServers();
    }

    /// <summary>
    /// Fills before the list opens; the later Popup call then finds items and does nothing, unless
    /// this fill failed and left the list empty.
    /// </summary>
    private void databaseComboBox_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
    {
      databaseComboBox_DropDown(null, null); // fill new
    }

  }
}
