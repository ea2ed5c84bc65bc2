/*
 * Lets the user pick the folder on the server that receives the website. The server's folders
 * are read through its publishing engine, one level at a time as the tree is opened.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;

namespace NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs
{
    /// <summary>
    /// Shows the folders of a publishing server as a tree so the user can choose one. Initialize
    /// must supply the server and address holder before the form is shown. OnShown builds and opens
    /// a publishing engine from them, reads the root's child folders and selects the root. Each
    /// child gets a placeholder node, which BeforeExpand replaces with the real subfolders the
    /// first time it opens. The engine stays open until OnFormClosed closes and disposes it, and
    /// SelectedFolder holds the chosen node's path after OK.
    /// </summary>
    public class LookupFtpFolderForm : DevExpressXtraFormBase
    {
        /// <summary>
        /// Text of a placeholder child. Placeholders are recognised by their null Tag, not by this
        /// text.
        /// </summary>
        private const string PlaceholderNodeText = "…";

        private TreeView folderTreeView;
        private FormBottomPanel formBottomPanel;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;

        private WebPublishingServer _publishingServer;
        private IWwwAddressHolder _wwwAddressHolder;
        /// <summary>
        /// The connection opened in OnShown and used by every folder read. It is null before
        /// OnShown opens it and after the form closes.
        /// </summary>
        private BasePublishingEngine _engine;

        public LookupFtpFolderForm()
        {
            InitializeComponent();
        }

        /// <summary>The chosen folder ("/" separated, without a leading slash for the root's children); valid after OK.</summary>
        public string SelectedFolder { get; private set; }

        public void Initialize(WebPublishingServer publishingServer, IWwwAddressHolder wwwAddressHolder)
        {
            _publishingServer = publishingServer;
            _wwwAddressHolder = wwwAddressHolder;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            try
            {
                using (new WaitCursor(this))
                {
                    _engine = new PublishingEngineConfigFactory(_publishingServer, _wwwAddressHolder).GetConfiguredPublishingEngine();
                    _engine.Open(new OpenInformation());

                    // The root carries an empty path in Tag. Every folder node carries its path as
                    // a string, which fillChildren and SelectedFolder read.
                    var root = new TreeNode("/") { Tag = string.Empty };
                    folderTreeView.Nodes.Add(root);
                    fillChildren(root);
                    // Expanding the root raises BeforeExpand, but its children have string tags,
                    // so the root is not read again.
                    root.Expand();
                    folderTreeView.SelectedNode = root;
                }
            }
            catch (Exception x)
            {
                // A failure while creating the engine, connecting or reading the root is logged
                // and shown, and the dialog ends as Cancel.
                LogCentral.Current.LogWarn("Cannot read the folders of the publishing server.", x);
                MainHost.Instance.MessageBoxShow(this, x.Message, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void fillChildren(TreeNode node)
        {
            node.Nodes.Clear();
            var path = (string)node.Tag;
            var result = _engine.BrowseFolderChildFolders(new BrowseFolderChildFoldersInformation { RemoteFolderPath = path });
            // The "." and ".." entries are dropped so only real subfolders appear.
            foreach (var folder in result.Folders.Where(f => f.FolderName != "." && f.FolderName != ".."))
            {
                // Paths are joined with "/". Under the root (empty path), folder "www" gets "www";
                // under "www", "html" gets "www/html". A trailing slash on the parent path is
                // trimmed first.
                var child = new TreeNode(folder.FolderName) { Tag = string.IsNullOrEmpty(path) ? folder.FolderName : path.TrimEnd('/') + "/" + folder.FolderName };
                // A placeholder makes the node expandable; its children are read when it is opened.
                child.Nodes.Add(new TreeNode(PlaceholderNodeText));
                node.Nodes.Add(child);
            }
        }

        private void folderTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Only a node whose single child is a placeholder (null Tag) is read; a node with one
            // real folder child, which has a string Tag, is left alone. After a read error the
            // node is emptied, so it shows no children and is not read again.
            if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
            {
                using (new WaitCursor(this))
                {
                    try
                    {
                        fillChildren(e.Node);
                    }
                    catch (Exception x)
                    {
                        LogCentral.Current.LogWarn("Cannot read the folders of the publishing server.", x);
                        e.Node.Nodes.Clear();
                    }
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no node selected, or a Tag that is not a string, the result is an empty string,
            // which is the same value as the root.
            SelectedFolder = folderTreeView.SelectedNode?.Tag as string ?? string.Empty;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The engine is closed whenever it was created, even if loading failed. A failing
            // Close is only logged, so disposal still runs.
            if (_engine != null)
            {
                try
                {
                    _engine.Close(new CloseInformation());
                }
                catch (Exception x)
                {
                    LogCentral.Current.LogWarn("Cannot close the connection to the publishing server.", x);
                }
                ((IDisposable)_engine).Dispose();
                _engine = null;
            }
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            folderTreeView = new TreeView();
            formBottomPanel = new FormBottomPanel();
            buttonOK = new MySimpleButton();
            buttonCancel = new MySimpleButton();
            formBottomPanel.SuspendLayout();
            SuspendLayout();
            // 
            // folderTreeView
            // 
            folderTreeView.Dock = DockStyle.Fill;
            folderTreeView.HideSelection = false;
            folderTreeView.Name = "folderTreeView";
            folderTreeView.TabIndex = 0;
            folderTreeView.BeforeExpand += folderTreeView_BeforeExpand;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOK.Location = new Point(222, 12);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(100, 30);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(330, 12);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(100, 30);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Abbrechen";
            // 
            // formBottomPanel
            // 
            formBottomPanel.Controls.Add(buttonOK);
            formBottomPanel.Controls.Add(buttonCancel);
            formBottomPanel.Dock = DockStyle.Bottom;
            formBottomPanel.Name = "formBottomPanel";
            formBottomPanel.Size = new Size(444, 54);
            formBottomPanel.TabIndex = 1;
            // 
            // LookupFtpFolderForm
            // 
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(444, 420);
            Controls.Add(folderTreeView);
            Controls.Add(formBottomPanel);
            MinimizeBox = false;
            Name = "LookupFtpFolderForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Ordner auf dem Server wählen";
            formBottomPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
