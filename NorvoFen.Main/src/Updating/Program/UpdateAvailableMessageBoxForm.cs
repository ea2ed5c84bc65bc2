/*
 * Shows a fixed-size modal dialog announcing a newer version. ShowAsMessageBox creates the form,
 * fills its text, link and buttons from an update check result, and returns whatever ShowDialog
 * yields. The link opens the stored download website through the host's shell execution.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CheckUpdate;
using NorvoFen.RuntimeBase.Configuration;

namespace NorvoFen.Main.Updating.Program;

/// <summary>
/// Tells that a newer version is available and asks whether to download and install it now
/// (Yes) or later (No); a link opens the download page of the new version.
/// </summary>
internal sealed class UpdateAvailableMessageBoxForm : Form
{
    private readonly Label textLabel = new Label();
    private readonly LinkLabel websiteLinkLabel = new LinkLabel();
    private readonly Button yesButton = new Button();
    private readonly Button noButton = new Button();
    /// <summary>
    /// Set only by ShowAsMessageBox before the dialog opens, and read back when the link is
    /// clicked.
    /// </summary>
    private string _downloadWebsiteUrl;

    public UpdateAvailableMessageBoxForm()
    {
        Text = RuntimeBaseConfiguration.ApplicationTitle;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MinimizeBox = false;
        MaximizeBox = false;
        ShowInTaskbar = false;
        ClientSize = new Size(420, 150);

        textLabel.SetBounds(12, 12, 396, 60);
        websiteLinkLabel.SetBounds(12, 76, 396, 20);
        websiteLinkLabel.Text = "Was ist neu?";
        websiteLinkLabel.LinkClicked += websiteLinkLabel_LinkClicked;

        yesButton.SetBounds(172, 112, 140, 26);
        yesButton.Text = "Jetzt aktualisieren";
        // A button with a DialogResult closes the modal form, and ShowDialog then returns that
        // value; Yes means download now and No means later.
        yesButton.DialogResult = DialogResult.Yes;
        noButton.SetBounds(318, 112, 90, 26);
        noButton.Text = "Später";
        noButton.DialogResult = DialogResult.No;

        Controls.AddRange(new Control[] { textLabel, websiteLinkLabel, yesButton, noButton });
        // Enter picks Yes and Escape picks No.
        AcceptButton = yesButton;
        CancelButton = noButton;
    }

    public static DialogResult ShowAsMessageBox(IWin32Window owner, UpdatePresentCheckResult result)
    {
        using var form = new UpdateAvailableMessageBoxForm();
        // A null result or an empty version number falls back to the generic sentence without a
        // number.
        form.textLabel.Text = string.IsNullOrEmpty(result?.NewVersionNumber)
            ? "Eine neue Version ist verfügbar. Möchten Sie sie jetzt herunterladen und installieren?"
            : $"Die neue Version {result.NewVersionNumber} ist verfügbar. Möchten Sie sie jetzt herunterladen und installieren?";
        form._downloadWebsiteUrl = result?.DownloadWebsiteUrl;
        // The link is hidden when there is no website URL, so a click never passes an empty URL to
        // the shell.
        form.websiteLinkLabel.Visible = !string.IsNullOrEmpty(form._downloadWebsiteUrl);
        // Without a direct download URL, Yes is disabled and the dialog can only be answered with
        // No or closed.
        form.yesButton.Enabled = !string.IsNullOrEmpty(result?.DirectDownloadUrl);
        return form.ShowDialog(owner);
    }

    private void websiteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // As the program opens its other web pages (under mono through xdg-open).
        MainHost.Instance.ShellExecute(_downloadWebsiteUrl);
    }
}
