/*
 * Builds a context menu tied to one exception: the top level offers a trace viewer, and a nested
 * submenu holds reporting and inspection. The constructor runs the designer setup, then stores the
 * exception, which every click handler reads to open a modal dialog or pass to the log manager.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Logging;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.UI.ErrorHandling
{
    public class ExceptionContextMenuStrip : ContextMenuStrip
    {
        private IContainer components;
        private ToolStripMenuItem ReportErrorToRalvenorSoftwareToolStripMenuItem;
        private ToolStripMenuItem ShowAdvancedErrorDetailsToolStripMenuItem;
        private ToolStripMenuItem InspectExceptionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem moreToolStripMenuItem;
        /// <summary>
        /// Set once in the constructor; handlers use it as given, with no null check.
        /// </summary>
        private readonly Exception _exception;

        protected override void Dispose(bool disposing)
        {
            // Frees only the designer container; dialogs are disposed by their own using blocks.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExceptionContextMenuStrip));
            this.ReportErrorToRalvenorSoftwareToolStripMenuItem = new ToolStripMenuItem();
            this.ShowAdvancedErrorDetailsToolStripMenuItem = new ToolStripMenuItem();
            this.InspectExceptionToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.moreToolStripMenuItem = new ToolStripMenuItem();
            this.SuspendLayout();
            //
            // ReportErrorToRalvenorSoftwareToolStripMenuItem
            //
            this.ReportErrorToRalvenorSoftwareToolStripMenuItem.Name = "ReportErrorToRalvenorSoftwareToolStripMenuItem";
            resources.ApplyResources(this.ReportErrorToRalvenorSoftwareToolStripMenuItem, "ReportErrorToRalvenorSoftwareToolStripMenuItem");
            this.ReportErrorToRalvenorSoftwareToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            //
            // ShowAdvancedErrorDetailsToolStripMenuItem
            //
            this.ShowAdvancedErrorDetailsToolStripMenuItem.Name = "ShowAdvancedErrorDetailsToolStripMenuItem";
            resources.ApplyResources(this.ShowAdvancedErrorDetailsToolStripMenuItem, "ShowAdvancedErrorDetailsToolStripMenuItem");
            this.ShowAdvancedErrorDetailsToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            //
            // InspectExceptionToolStripMenuItem
            //
            this.InspectExceptionToolStripMenuItem.Name = "InspectExceptionToolStripMenuItem";
            resources.ApplyResources(this.InspectExceptionToolStripMenuItem, "InspectExceptionToolStripMenuItem");
            this.InspectExceptionToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            //
            // moreToolStripMenuItem
            //
            this.moreToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.ReportErrorToRalvenorSoftwareToolStripMenuItem,
            this.InspectExceptionToolStripMenuItem});
            this.moreToolStripMenuItem.Name = "moreToolStripMenuItem";
            resources.ApplyResources(this.moreToolStripMenuItem, "moreToolStripMenuItem");
            //
            // ExceptionContextMenuStrip
            //
            this.Items.AddRange(new ToolStripItem[] {
            this.ShowAdvancedErrorDetailsToolStripMenuItem,
            this.toolStripSeparator4,
            this.moreToolStripMenuItem});
            this.ShowImageMargin = false;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        public ExceptionContextMenuStrip(Exception exception)
        {
            InitializeComponent();
            _exception = exception;
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            LogFileManager.ReportExceptionToRalvenorSoftware(_exception);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            string traceText = Logger.MakeTraceMessage(_exception);

            // The using block disposes the dialog after ShowDialog returns, because a modal form
            // is not disposed when it closes.
            using (TextBoxForm form = new TextBoxForm(traceText))
            {
                form.ShowDialog(FindForm());
            }
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            using (ObjectInspectorForm form = new ObjectInspectorForm(
                Resources.Str_ErrorForm_ExceptionDetailsCaption, _exception))
            {
                form.ShowDialog(FindForm());
            }
        }
    }
}
