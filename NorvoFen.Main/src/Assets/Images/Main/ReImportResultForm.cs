/*
 * Shows a fixed-size dialog whose single label reports how many images were imported again and how
 * many failed, closed by one button that both Enter and Escape trigger.
 */
namespace NorvoFen.Main.Assets.Images.Main;

using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;

/// <summary>
/// Tells how many images were imported again and how many could not be (their files missing or
/// unreadable).
/// </summary>
public class ReImportResultForm : DevExpressXtraFormBase {
    private MyLabelControl resultLabel;
    private FormBottomPanel formBottomPanel;
    private MySimpleButton buttonClose;

    public ReImportResultForm() {
        InitializeComponent();
    }

    /// <summary>
    /// Call after construction and before showing the dialog. Both counts go into the label as
    /// given, formatted with the current culture, so a zero count reads as "0 Bild(er)".
    /// </summary>
    public void Initialize(int countOk, int countError) {
        resultLabel.Text = string.Format(CultureInfo.CurrentCulture,
            "{0} Bild(er) erneut importiert.\r\n{1} Bild(er) konnten nicht importiert werden.", countOk, countError);
    }

    private void ReImportResultForm_Load(object? sender, EventArgs e) {
        // Centering is skipped while the designer hosts the form.
        if (!DesignModeHelper.IsDesignMode) {
            CenterToParent();
        }
    }

    private void InitializeComponent() {
        resultLabel = new MyLabelControl();
        formBottomPanel = new FormBottomPanel();
        buttonClose = new MySimpleButton();
        formBottomPanel.SuspendLayout();
        SuspendLayout();

        resultLabel.Location = new Point(20, 20);
        resultLabel.Name = "resultLabel";
        resultLabel.Size = new Size(380, 60);

        buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buttonClose.DialogResult = DialogResult.Cancel;
        buttonClose.Location = new Point(307, 9);
        buttonClose.Name = "buttonClose";
        buttonClose.Size = new Size(93, 26);
        buttonClose.Text = "SCHLIESSEN";

        formBottomPanel.Controls.Add(buttonClose);
        formBottomPanel.Dock = DockStyle.Bottom;
        formBottomPanel.Name = "formBottomPanel";
        formBottomPanel.Size = new Size(420, 44);

        AcceptButton = buttonClose;
        CancelButton = buttonClose;
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(420, 140);
        Controls.Add(resultLabel);
        Controls.Add(formBottomPanel);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "ReImportResultForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Erneut importieren";
        Load += ReImportResultForm_Load;
        formBottomPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
