/*
 * A window that stays invisible. Once it is shown, it runs Processor.Process on a BackgroundWorker
 * and then ends the process. Load hides the form and puts the version into the title, and Shown
 * starts the worker. DoWork logs the outcome and calls Environment.Exit itself: 0 on success, -1
 * when Process throws.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.AppVersion;
using RalroVik.Helper;
using RalroVik.Work;

namespace RalroVik
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(
            object sender,
            EventArgs e)
        {
            // Visible and Opacity are both cleared so the window does not show while processing
            // runs.
            this.Visible = false;
            this.Opacity = 0;
            this.Text = this.Text.Replace(@"{VERSION}", AppVersionInfo.VersionIntelligent);
        }

        private void linkLabel1_LinkClicked(
            object sender,
            LinkLabelLinkClickedEventArgs e)
        {
            // Opens the site in the default browser through the shell.
            System.Diagnostics.Process.Start("https://www.product-site.example");
        }

        private void MainForm_Shown(
            object sender,
            EventArgs e)
        {
            QuickLogger.Log("Mainform is shown, starting to call processing.");
            // Processing runs off the UI thread so the message loop keeps pumping.
            this.backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork(
            object sender,
            DoWorkEventArgs e)
        {
            QuickLogger.Log("Starting to call processing.");

            try
            {
                Processor.Process();
            }
            catch (Exception ex)
            {
                QuickLogger.Log(@"Common error during processing: {0}", ex);
                // Ends the whole process at once with exit code -1, without returning to the
                // message loop.
                Environment.Exit(-1);
            }

            QuickLogger.Log("Successfully processed.");

            Environment.Exit(0);
        }

        private void backgroundWorker_RunWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            // Turns the worker's recorded error into the exit code: 0 when there is none, -1
            // otherwise.
            if (e.Error == null)
            {
                QuickLogger.Log("Successfully processed.");
                Environment.Exit(0);
            }
            else
            {
                QuickLogger.Log(@"Common error during processing: {0}", e.Error);
                Environment.Exit(-1);
            }
        }
    }
}
