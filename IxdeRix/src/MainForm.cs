/*
 * Shows a small fixed dialog and, once it is visible, runs Processor.Process on a BackgroundWorker
 * thread so the window stays responsive. The completion event is raised back on the UI thread.
 * There any error is logged, and the form closes in every case.
 */
namespace IxdeRix {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class MainForm : Form {
        public MainForm() {
            InitializeComponent();
        }

        private void MainForm_Shown(object sender, EventArgs e) {
            QuickLogger.Log("Mainform is shown, starting to call processing.");
            backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            Processor.Process();
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                QuickLogger.Log("Common error during processing: " + e.Error);
            }

            Close();
        }
    }
}
