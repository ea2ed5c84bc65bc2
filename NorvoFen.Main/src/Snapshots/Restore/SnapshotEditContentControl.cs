/*
 * The description of a snapshot, edited in a memo field.
 */
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Snapshots.Restore
{
    public class SnapshotEditContentControl : DevExpressXtraUserControlBase
    {
        private MyLabelControl descriptionLabel;
        private MyMemoEdit descriptionMemoEdit;

        public SnapshotEditContentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the memo's text directly, so a get returns whatever the memo currently
        /// shows.
        /// </summary>
        public string Description
        {
            get => descriptionMemoEdit.Text;
            set => descriptionMemoEdit.Text = value;
        }

        /// <summary>
        /// The memo at 12,36 with size 400x120 leaves 12 px to the right and bottom of the 424x168
        /// control, and its four anchors keep those margins on resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.descriptionLabel = new MyLabelControl();
            this.descriptionMemoEdit = new MyMemoEdit();
            this.SuspendLayout();
            // descriptionLabel
            this.descriptionLabel.Location = new System.Drawing.Point(12, 12);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Beschreibung:";
            // descriptionMemoEdit
            this.descriptionMemoEdit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionMemoEdit.Location = new System.Drawing.Point(12, 36);
            this.descriptionMemoEdit.Name = "descriptionMemoEdit";
            this.descriptionMemoEdit.Size = new System.Drawing.Size(400, 120);
            this.descriptionMemoEdit.TabIndex = 0;
            // SnapshotEditContentControl
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionMemoEdit);
            this.Name = "SnapshotEditContentControl";
            this.Size = new System.Drawing.Size(424, 168);
            this.ResumeLayout(false);
        }
    }
}
