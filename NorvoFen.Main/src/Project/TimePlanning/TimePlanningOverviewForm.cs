/*
 * Modal overview of everything the project plans in time (scheduled articles and reminders). The
 * list is the TimePlanningOverviewUserControl; "Gehe zu" there closes the dialog with OK and
 * ModelToGoTo names the chosen item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.General;

namespace NorvoFen.Main.Project.TimePlanning
{
    public class TimePlanningOverviewForm : DevExpressXtraFormBase
    {
        private TimePlanningOverviewUserControl overviewUserControl;
        private FormBottomPanel formBottomPanel;
        private MySimpleButton buttonClose;

        public TimePlanningOverviewForm()
        {
            InitializeComponent();
        }

        /// <summary>The item the user chose to go to; null when the dialog was closed without one.</summary>
        public TimePlanningGeneralItemViewModel ModelToGoTo => overviewUserControl.ModelToGoTo;

        /// <summary>
        /// The lists are filled on each load, after the base class's load handling has run, rather
        /// than in the constructor.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            overviewUserControl.InitiallyFillLists();
        }

        /// <summary>
        /// The close button and Escape both end the dialog with Cancel. The bottom panel is added
        /// after the fill control, so it docks first and the overview control takes only the
        /// remaining space above it.
        /// </summary>
        private void InitializeComponent()
        {
            overviewUserControl = new TimePlanningOverviewUserControl();
            formBottomPanel = new FormBottomPanel();
            buttonClose = new MySimpleButton();
            formBottomPanel.SuspendLayout();
            SuspendLayout();
            // 
            // overviewUserControl
            // 
            overviewUserControl.Dock = DockStyle.Fill;
            overviewUserControl.Name = "overviewUserControl";
            overviewUserControl.TabIndex = 0;
            // 
            // buttonClose
            // 
            buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Location = new Point(430, 12);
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
            formBottomPanel.Size = new Size(544, 54);
            formBottomPanel.TabIndex = 1;
            // 
            // TimePlanningOverviewForm
            // 
            CancelButton = buttonClose;
            ClientSize = new Size(544, 480);
            Controls.Add(overviewUserControl);
            Controls.Add(formBottomPanel);
            MinimizeBox = false;
            Name = "TimePlanningOverviewForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Zeitplanung";
            formBottomPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
