/*
 * A user control that narrows the files shown by an embedded image selection control, using a name
 * filter typed below it. The control passes checkFilterIsAllowed to the selection control as its
 * file predicate. Each edit restarts a timer. When the timer fires and the trimmed, lowercased
 * text differs from the last applied filter, the selection control reloads its content. The clear
 * button empties the filter and applies it at once, and the filter panel is hidden on systems
 * older than Windows 8.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZetaLongPaths;
using ZetaLongPaths.Native;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromComputer
{
    public partial class HighLevelSelectionFromComputer : DevExpressXtraUserControlBase
    {
        public HighLevelSelectionFromComputer()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // The debounce delay is the system hover time, but never less than 900 ms.
                filterTimer.Interval = Math.Max(SystemInformation.MouseHoverTime, 900);

                // Return is marked as an input key here and then marked handled in KeyDown, so
                // pressing it in the filter box goes no further.
                filterTextBox.PreviewKeyDown += (_, e) => e.IsInputKey = e.KeyCode == Keys.Return;
                filterTextBox.KeyDown += (_, e) => e.Handled = e.KeyCode == Keys.Return;

                selectionControl.CheckFilterIsAllowed = checkFilterIsAllowed;

                if (!isWindows8OrNewer)
                    myPanelControl1.Visible = false;
            }
        }

        private static bool isWindows8OrNewer
        {
            get
            {
                // Windows 8 reports NT version 6.2, so any later version compares greater.
                var win8Version = new Version(6, 2, 9200, 0);
                return Environment.OSVersion.Platform == PlatformID.Win32NT
                    && Environment.OSVersion.Version >= win8Version;
            }
        }

        /// <summary>
        /// Starts as null, so the first tick applies even an empty filter.
        /// </summary>
        private string _previousFilter = null;
        private bool checkFilterIsAllowed(string filePath)
        {
            var filter = filterTextBox.Text.Trim();
            if (string.IsNullOrEmpty(filter)) return true;

            var fileName = ZlpPathHelper.GetFileNameFromFilePath(filePath);

            // Outer wildcards are stripped. For example, "*.png" becomes ".png" and falls to the
            // substring match, while "a*b" keeps its inner star and becomes the unanchored regex
            // "a.*b".
            var effectiveFilter = doBuildFilter(filter);
            if (effectiveFilter.IndexOfAny(new[] {'*', '?'}) >= 0)
            {
                return Regex.IsMatch(
                    fileName,
                    Regex.Escape(effectiveFilter)
                    .Replace(@"\*", @".*")
                    .Replace(@"\?", @"."),
                    RegexOptions.IgnoreCase);
            }
            else
            {
                return fileName.ContainsNoCase(effectiveFilter);
            }
        }
        
        private static string doBuildFilter(string filter)
        {
            var result = (filter ?? string.Empty).Trim();
            result = result.Trim('?', '*');
            return result;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting &&
                UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
                
                // The first button, labelled "Löschen", appears only while there is filter text.
                filterTextBox.Properties.Buttons[0].Visible = !string.IsNullOrWhiteSpace(filterTextBox.Text);
            }
        }

        public ImageSelectionFromComputerAlternativeControl SelectionControl
        {
            get { return selectionControl; }
        }

        private void filterTextBox_EditValueChanged(object sender, EventArgs e)
        {
            filterTimer.Stop();
            filterTimer.Start();
        }
        private void filterTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each pause in typing produce a single tick.
            filterTimer.Stop();
            var filter = filterTextBox.Text.Trim().ToLowerInvariant();
            if (_previousFilter != filter)
            {
                _previousFilter = filter;
                updateDetails();

                PerformUpdateUI();
            }
        }

        private void updateDetails()
        {
            SelectionControl.UpdateContent();
        }

        private void filterTextBox_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            filterTextBox.Text = null;
            // Runs the tick directly, so the cleared filter applies without the debounce delay.
            filterTimer_Tick(null, null);

            PerformUpdateUI();
        }

        private void HighLevelSelectionFromComputer_Load(object sender, EventArgs e)
        {
            InitiallyFillLists();
            FillItemToControls();

            PerformUpdateUI();
        }
    }
}
