/*
 * Lists the requirements the web server does not meet, one line each with its picture; a
 * line's details (if any) are shown as its tool tip.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.RuntimeBusinessLogic.Publishing.Requirements;

namespace NorvoFen.Main.Project.PublishingSettings.WebServerCapabilities
{
    /// <summary>
    /// Shows result items as rows of a single-column list view with no header. Initialize fills it:
    /// each item's text becomes a row, its details become the tool tip, and its optional picture
    /// becomes the row's icon. The Close button is also the Cancel button, so Escape closes the
    /// dialog.
    /// </summary>
    public class WebServerCapabilitiesResultForm : DevExpressXtraFormBase
    {
        private ListView resultListView;
        private ImageList resultImageList;
        private FormBottomPanel formBottomPanel;
        private MySimpleButton buttonClose;

        public WebServerCapabilitiesResultForm()
        {
            InitializeComponent();
        }

        public void Initialize(WebServerAvailableCapabilitiesResultUIFormatter.ResultItem[] items)
        {
            resultListView.Items.Clear();
            resultImageList.Images.Clear();
            // A null array counts as empty. Both lists are cleared first, so calling again
            // replaces the earlier rows instead of adding to them.
            foreach (var item in items ?? new WebServerAvailableCapabilitiesResultUIFormatter.ResultItem[0])
            {
                var listItem = new ListViewItem(item.Text) { ToolTipText = item.Details };
                if (item.Image != null)
                {
                    resultImageList.Images.Add(item.Image);
                    // Only items with a picture add an image, so the index points to the last
                    // added image, not the row's position. For example, with A (picture), B (none)
                    // and C (picture), C gets index 1.
                    listItem.ImageIndex = resultImageList.Images.Count - 1;
                }
                resultListView.Items.Add(listItem);
            }
        }

        private void InitializeComponent()
        {
            resultListView = new ListView();
            resultImageList = new ImageList();
            formBottomPanel = new FormBottomPanel();
            buttonClose = new MySimpleButton();
            formBottomPanel.SuspendLayout();
            SuspendLayout();
            // 
            // resultListView
            // 
            resultListView.Dock = DockStyle.Fill;
            resultListView.HeaderStyle = ColumnHeaderStyle.None;
            resultListView.Columns.Add(string.Empty, 480);
            resultListView.Name = "resultListView";
            resultListView.ShowItemToolTips = true;
            resultListView.SmallImageList = resultImageList;
            resultListView.TabIndex = 0;
            resultListView.View = View.Details;
            // 
            // buttonClose
            // 
            buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Location = new Point(390, 12);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(100, 30);
            buttonClose.TabIndex = 0;
            buttonClose.Text = "Schließen";
            // 
            // formBottomPanel
            // 
            formBottomPanel.Controls.Add(buttonClose);
            formBottomPanel.Dock = DockStyle.Bottom;
            formBottomPanel.Name = "formBottomPanel";
            formBottomPanel.Size = new Size(504, 54);
            formBottomPanel.TabIndex = 1;
            // 
            // WebServerCapabilitiesResultForm
            // 
            CancelButton = buttonClose;
            ClientSize = new Size(504, 300);
            Controls.Add(resultListView);
            Controls.Add(formBottomPanel);
            MinimizeBox = false;
            Name = "WebServerCapabilitiesResultForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Nicht erfüllte Serveranforderungen";
            formBottomPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
