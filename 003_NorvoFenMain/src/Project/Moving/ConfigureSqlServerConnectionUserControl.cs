using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.Tools.Text;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Moving;

namespace NorvoFen.Main.Project.Moving
{
    /// <summary>
    /// The SQL Server a project's database is moved to: server (the servers of the network to pick
    /// from), Windows or SQL Server authentication, and the database (the server's databases, or a
    /// new one). The older generation's control, laid out in code.
    /// </summary>
    public partial class ConfigureSqlServerConnectionUserControl : DevExpressXtraUserControlBase
    {
        private bool _serversFilled;

        private readonly MyComboBoxEdit serverNameComboBox = new MyComboBoxEdit();
        private readonly MyComboBoxEdit authenticationComboBox = new MyComboBoxEdit();
        private readonly MyTextEdit userNameTextBox = new MyTextEdit();
        private readonly MyTextEdit passwordTextBox = new MyTextEdit();
        private readonly MyComboBoxEdit databaseComboBox = new MyComboBoxEdit();
        private readonly MySimpleButton buttonNewDB = new MySimpleButton();
        private readonly MySimpleButton buttonRefresh = new MySimpleButton();

        public ConfigureSqlServerConnectionUserControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            var top = 0;
            addRow(ref top, "Server:", serverNameComboBox);
            addRow(ref top, "Anmeldung:", authenticationComboBox);
            addRow(ref top, "Benutzername:", userNameTextBox);
            addRow(ref top, "Kennwort:", passwordTextBox);
            addRow(ref top, "Datenbank:", databaseComboBox);

            authenticationComboBox.Properties.Items.AddRange(new object[] { "Windows-Authentifizierung", "SQL-Server-Authentifizierung" });
            authenticationComboBox.SelectedIndex = 0;
            passwordTextBox.Properties.PasswordChar = '*';

            buttonNewDB.Text = "Neue Datenbank…";
            buttonNewDB.SetBounds(140, top, 140, 26);
            buttonRefresh.Text = "Aktualisieren";
            buttonRefresh.SetBounds(290, top, 110, 26);
            Controls.Add(buttonNewDB);
            Controls.Add(buttonRefresh);

            serverNameComboBox.TextChanged += serverNameTextBox_TextChanged;
            serverNameComboBox.SelectedIndexChanged += serverNameComboBox_SelectedIndexChanged;
            serverNameComboBox.QueryPopUp += serverNameComboBox_QueryPopUp;
            authenticationComboBox.SelectedIndexChanged += authenticationComboBox_SelectedIndexChanged;
            userNameTextBox.EditValueChanged += userNameTextBox_TextChanged;
            passwordTextBox.EditValueChanged += passwordTextBox_TextChanged;
            databaseComboBox.SelectedIndexChanged += databaseComboBox_SelectedIndexChanged;
            databaseComboBox.QueryPopUp += databaseComboBox_QueryPopUp;
            buttonNewDB.Click += buttonNewDB_Click;
            buttonRefresh.Click += buttonRefresh_Click;
            Load += configureSqlServerConnectionUserControl_Load;

            Name = "ConfigureSqlServerConnectionUserControl";
            Size = new Size(440, 240);
            ResumeLayout(false);
        }

        private void addRow(ref int top, string label, Control editor)
        {
            var labelControl = new MyLabelControl { Text = label };
            labelControl.SetBounds(0, top + 4, 130, 20);
            editor.SetBounds(140, top, 260, 24);
            editor.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(labelControl);
            Controls.Add(editor);
            top += 36;
        }

        public bool IsValid(bool ignoreDB)
        {
            return serverNameComboBox.Text.Trim().Length > 0
                   && (ignoreDB || databaseComboBox.SelectedIndex >= 0); // Ignore database.
        }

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
                    if (authenticationComboBox.SelectedIndex == 0)
                    {
                        connectionStringBuilder.IntegratedSecurity = true;
                    }
                    else
                    {
                        connectionStringBuilder.IntegratedSecurity = false;
                        connectionStringBuilder.UserID = userNameTextBox.Text.Trim();
                        connectionStringBuilder.Password = passwordTextBox.Text.Trim();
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
                    serverNameComboBox.Text = null;
                    databaseComboBox.SelectedIndex = -1;
                }
                else
                {
                    var connectionStringBuilder =
                        new SqlConnectionStringBuilder(value.DataQuerier.ConnectionString.ConnectionString);
                    serverNameComboBox.Text = connectionStringBuilder.DataSource;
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
                PerformUpdateUI();
            }
        }

        public void SaveSettings()
        {
            PersistanceHelper.SaveValue(Parent.Name + "MoveWizard.Sql.ServerName", serverNameComboBox.Text);
            PersistanceHelper.SaveValue(Parent.Name + "MoveWizard.Sql.Authentication", authenticationComboBox.SelectedIndex);
            PersistanceHelper.SaveValue(Parent.Name + "MoveWizard.Sql.UserName", userNameTextBox.Text);
            PersistanceHelper.SaveValue(Parent.Name + "MoveWizard.Sql.Password", StringHelper.EncryptString(passwordTextBox.Text));
            PersistanceHelper.SaveValue(Parent.Name + "MoveWizard.Sql.Database", databaseComboBox.SelectedIndex);
        }

        public void RestoreSettings()
        {
            serverNameComboBox.Text = PersistanceHelper.RestoreValue(Parent.Name + "MoveWizard.Sql.ServerName", serverNameComboBox.Text) as string;
            authenticationComboBox.SelectedIndex = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(Parent.Name + "MoveWizard.Sql.Authentication", 0));
            userNameTextBox.Text = PersistanceHelper.RestoreValue(Parent.Name + "MoveWizard.Sql.UserName", userNameTextBox.Text) as string;
            passwordTextBox.Text = StringHelper.DecryptString(PersistanceHelper.RestoreValue(Parent.Name + "MoveWizard.Sql.Password", StringHelper.EncryptString(passwordTextBox.Text)) as string);
            PerformUpdateUI();
            if (databaseComboBox.Enabled)
            {
                databaseComboBox_DropDown(null, null);
            }
            var database = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue(Parent.Name + "MoveWizard.Sql.Database", databaseComboBox.SelectedIndex));
            if (database < databaseComboBox.Properties.Items.Count)
            {
                databaseComboBox.SelectedIndex = database;
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                userNameTextBox.Enabled = passwordTextBox.Enabled =
                    authenticationComboBox.SelectedIndex == 1;
                databaseComboBox.Enabled = buttonNewDB.Enabled =
                    serverNameComboBox.Text.Trim().Length > 0
                    && (authenticationComboBox.SelectedIndex == 0
                        || userNameTextBox.Text.Trim().Length > 0);
            }
        }

        private void serverNameTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
            databaseComboBox.Properties.Items.Clear();
        }

        private void authenticationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void userNameTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void databaseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void databaseComboBox_DropDown(object sender, EventArgs e)
        {
            if (databaseComboBox.Properties.Items.Count <= 0
                && !String.IsNullOrEmpty(serverNameComboBox.Text.Trim()))
            {
                using (new WaitCursor(this))
                {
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
                        connectionStringBuilder.Password = passwordTextBox.Text.Trim();
                    }

                    try
                    {
                        using (var sqlConn = new SqlConnection(connectionStringBuilder.ConnectionString))
                        {
                            sqlConn.Open();
                            DataTable table = sqlConn.GetSchema("Databases");
                            sqlConn.Close();
                            var items = new List<string>();
                            foreach (DataRow row in table.Rows)
                            {
                                var databaseName = (string)row["database_name"];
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
                        LogCentral.Current.LogWarn(
                            String.Format("Ignoring SQL exception when accessing server '{0}'.",
                                serverNameComboBox.Text.Trim()), ex);
                    }
                }
            }
        }

        private void configureSqlServerConnectionUserControl_Load(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void buttonNewDB_Click(object sender, EventArgs e)
        {
            using (var newDatabaseForm = new NewSqlServerDatabaseForm())
            {
                var exceptDatabases = new List<string> { "master", "model", "msdb", "tempdb" };
                foreach (var o in databaseComboBox.Properties.Items)
                {
                    exceptDatabases.Add((string)o);
                }
                newDatabaseForm.Initialize(exceptDatabases.ToArray());
                if (newDatabaseForm.ShowDialog(this) == DialogResult.OK)
                {
                    Configuration.DataQuerier.ExecuteNonQuery(
                        String.Format("CREATE DATABASE [{0}]", (newDatabaseForm.NewDatabaseName ?? string.Empty).Replace("]", "]]")));
                    databaseComboBox.Properties.Items.Clear();
                    databaseComboBox_DropDown(null, null); // fill new
                    databaseComboBox.Text = newDatabaseForm.NewDatabaseName;
                    PerformUpdateUI();
                }
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            databaseComboBox.Properties.Items.Clear();
            databaseComboBox_DropDown(null, null); // fill new
            PerformUpdateUI();
        }

        private void serverNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        private void checkFillServers()
        {
            if (!_serversFilled)
            {
                using (new WaitCursor(this))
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
                    serverNameComboBox.Properties.Items.AddRange(items.ConvertAll(x => (object)x).ToArray());
                }
            }
        }

        private void serverNameComboBox_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            checkFillServers();
        }

        private void databaseComboBox_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            databaseComboBox_DropDown(null, null); // fill new
        }
    }

    /// <summary>Asks for the name of a new database on the SQL Server (one that is not there yet).</summary>
    public class NewSqlServerDatabaseForm : Form
    {
        private readonly TextBox _nameTextBox = new TextBox();
        private readonly Button _okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
        private string[] _exceptDatabases = new string[0];

        public NewSqlServerDatabaseForm()
        {
            Text = "Neue Datenbank";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(340, 110);
            var label = new Label { Text = "Name der neuen Datenbank:", AutoSize = true, Location = new Point(12, 12) };
            _nameTextBox.SetBounds(12, 36, 316, 24);
            _okButton.SetBounds(172, 72, 75, 26);
            var cancelButton = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            cancelButton.SetBounds(253, 72, 75, 26);
            Controls.AddRange(new Control[] { label, _nameTextBox, _okButton, cancelButton });
            AcceptButton = _okButton;
            CancelButton = cancelButton;
            _nameTextBox.TextChanged += (s, e) => updateUI();
            updateUI();
        }

        public string NewDatabaseName => _nameTextBox.Text.Trim();

        /// <summary>The names the new database must not have (those of the server).</summary>
        public void Initialize(string[] exceptDatabases)
        {
            _exceptDatabases = exceptDatabases ?? new string[0];
            updateUI();
        }

        private void updateUI()
        {
            _okButton.Enabled = NewDatabaseName.Length > 0 &&
                                Array.FindIndex(_exceptDatabases, d => string.Equals(d, NewDatabaseName, StringComparison.OrdinalIgnoreCase)) < 0;
        }
    }
}
