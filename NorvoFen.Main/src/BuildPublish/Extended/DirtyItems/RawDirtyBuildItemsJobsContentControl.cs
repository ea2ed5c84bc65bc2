/*
 * Shows file-operation jobs from the owner form's dirty-job manager in a read-only grid, with a
 * combo box choosing between all dirty jobs and all jobs to copy. The constructor builds the
 * controls, Initialize stores the owner, InitiallyFillLists loads the combo,
 * PostInitiallyFillLists fills the grid and restores the saved mode, and NotifyClosing saves that
 * mode. Each job is wrapped in JobWrapper so the grid columns can bind to it. Changes of mode,
 * focus or selection all end in PerformUpdateUI.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Localization;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using EltaTor.Common;
using EltaTor.Common.Collections;
using EltaTor.Tools.Storage;
using EltaTor.Tools.Text;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.BuildPublish.Extended.DirtyItems
{
    public class RawDirtyBuildItemsJobsContentControl : DevExpressXtraUserControlBase
    {
        private MyGridControl dirtyJobsGridControl;
        private MyGridView dirtyJobsGridView;
        private GridColumn dirtyJobsIDGridColumn;
        private GridColumn dirtyJobsNameGridColumn;
        private GridColumn dirtyJobsTypeGridColumn;
        private GridColumn dirtyJobsDateGridColumn;
        private GridColumn dirtyJobsSourcePathGridColumn;
        private GridColumn dirtyJobsDestinationPathGridColumn;
        private MyComboBoxEdit dirtyJobsDisplayModeComboBox;
        private IContainer components = null;

        public RawDirtyBuildItemsJobsContentControl()
        {
            InitializeComponent();

            // Grid view setup is skipped in the designer, where the host services are not
            // available.
            if (!DesignModeHelper.IsDesignMode)
                dirtyJobsGridView.Init();
        }

        private RawDirtyBuildItemsForm _owner;

        public void Initialize(RawDirtyBuildItemsForm owner)
        {
            _owner = owner;
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // UI updates are dropped in design mode, while the application is exiting, or when the
            // update controller rejects this information.
            if (!DesignModeHelper.IsDesignMode &&
                !MainHost.Instance.IsExiting &&
                UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            dirtyJobsDisplayModeComboBox.Properties.Items.Clear();

            // Adds one entry per enum value, in declaration order. Item1 holds the localized text
            // shown through DisplayMember "Item1", and Item2 holds the value that fillDirtyJobs
            // switches on.
            foreach (JobFillMode j in Enum.GetValues(typeof(JobFillMode)))
                dirtyJobsDisplayModeComboBox.Properties.Items.Add(new MyTuple<string, JobFillMode>(j.GetEnumDescription(true), j));

            // Selecting index 0 raises SelectedIndexChanged, which fills the grid unless the owner
            // is still filling.
            dirtyJobsDisplayModeComboBox.SelectedIndex = 0;
        }

        public void PostInitiallyFillLists()
        {
            // The handler is called directly so the grid is filled and the UI refreshed even if
            // the restored index below matches the current one.
            dirtyJobsDisplayModeComboBox_SelectedIndexChanged(null, null);

            // Falls back to the current index when nothing was saved, and uses the same key that
            // NotifyClosing writes.
            dirtyJobsDisplayModeComboBox.SelectedIndex = PersistanceHelper.RestoreValue(dirtyJobsDisplayModeComboBox.Name, dirtyJobsDisplayModeComboBox.SelectedIndex)
                .ToInt32();
        }

        private void dirtyJobsGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only the Date column gets custom text, and its cell value is expected to be a
            // DateTime.
            if (e.Column == dirtyJobsDateGridColumn)
                e.DisplayText = ((DateTime)e.Value).FormatDateAndTime();
        }

        private void dirtyJobsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void dirtyJobsGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void dirtyJobsDisplayModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillDirtyJobs();
            PerformUpdateUI(null);
        }

        public void NotifyClosing()
        {
            PersistanceHelper.SaveValue(dirtyJobsDisplayModeComboBox.Name, dirtyJobsDisplayModeComboBox.SelectedIndex);
        }

        private void fillDirtyJobs()
        {
            // Returns while the owner form is filling, so the grid is not rebuilt from partly
            // loaded data.
            if (_owner.IsDuringFill)
                return;

            using (new WaitCursor(this))
            {
                MyTuple<string, JobFillMode> selectedItem = (MyTuple<string, JobFillMode>)dirtyJobsDisplayModeComboBox.SelectedItem;

                LongCollection jobIDs;

                // Throws for any mode other than the two handled here.
                switch (selectedItem.Item2)
                {
                    case JobFillMode.AllDirty:
                        jobIDs = new LongCollection(_owner.JobDirtyManager.AllDirtyJobIDs);
                        break;

                    case JobFillMode.AllToCopy:
                        jobIDs = new LongCollection(_owner.JobDirtyManager.AllJobIDsToCopy);
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Each ID is resolved to its job and wrapped. ToArray gives the grid a fixed list
                // built once per fill.
                dirtyJobsGridControl.DataSource = jobIDs
                    .Select(jobID => _owner.JobDirtyManager.GetJobByID(jobID))
                    .Select(job => new JobWrapper(job))
                    .ToArray();

                // Selects the first row when there is one, which raises SelectionChanged and so
                // another UI update. An empty list leaves the grid showing its empty text.
                if (dirtyJobsGridView.RowCount > 0)
                    dirtyJobsGridView.SelectRow(0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dirtyJobsGridControl = new MyGridControl();
            dirtyJobsGridView = new MyGridView();
            dirtyJobsIDGridColumn = new GridColumn();
            dirtyJobsNameGridColumn = new GridColumn();
            dirtyJobsTypeGridColumn = new GridColumn();
            dirtyJobsDateGridColumn = new GridColumn();
            dirtyJobsSourcePathGridColumn = new GridColumn();
            dirtyJobsDestinationPathGridColumn = new GridColumn();
            dirtyJobsDisplayModeComboBox = new MyComboBoxEdit();
            ((ISupportInitialize)dirtyJobsGridControl).BeginInit();
            ((ISupportInitialize)dirtyJobsGridView).BeginInit();
            ((ISupportInitialize)dirtyJobsDisplayModeComboBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // dirtyJobsGridControl
            // 
            dirtyJobsGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dirtyJobsGridControl.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            dirtyJobsGridControl.Location = new Point(0, 37);
            dirtyJobsGridControl.MainView = dirtyJobsGridView;
            dirtyJobsGridControl.Name = "dirtyJobsGridControl";
            dirtyJobsGridControl.Size = new Size(463, 377);
            dirtyJobsGridControl.TabIndex = 3;
            dirtyJobsGridControl.ViewCollection.AddRange(new BaseView[] { dirtyJobsGridView });
            // 
            // dirtyJobsGridView
            // 
            dirtyJobsGridView.Appearance.Empty.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            dirtyJobsGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            dirtyJobsGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            dirtyJobsGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            dirtyJobsGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            dirtyJobsGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            dirtyJobsGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            dirtyJobsGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            dirtyJobsGridView.Appearance.Row.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            dirtyJobsGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            dirtyJobsGridView.BorderStyle = BorderStyles.Simple;
            dirtyJobsGridView.Columns.AddRange(new GridColumn[]
            {
                dirtyJobsIDGridColumn,
                dirtyJobsNameGridColumn,
                dirtyJobsTypeGridColumn,
                dirtyJobsDateGridColumn,
                dirtyJobsSourcePathGridColumn,
                dirtyJobsDestinationPathGridColumn
            });
            dirtyJobsGridView.EmptyText = "Keine Elemente";
            dirtyJobsGridView.FocusRectStyle = DrawFocusRectStyle.None;
            dirtyJobsGridView.GridControl = dirtyJobsGridControl;
            dirtyJobsGridView.Name = "dirtyJobsGridView";
            dirtyJobsGridView.OptionsBehavior.Editable = false;
            dirtyJobsGridView.OptionsCustomization.AllowColumnMoving = false;
            dirtyJobsGridView.OptionsCustomization.AllowFilter = false;
            dirtyJobsGridView.OptionsCustomization.AllowGroup = false;
            dirtyJobsGridView.OptionsCustomization.AllowQuickHideColumns = false;
            dirtyJobsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            dirtyJobsGridView.OptionsSelection.UseIndicatorForSelection = false;
            dirtyJobsGridView.OptionsView.EnableAppearanceEvenRow = true;
            dirtyJobsGridView.OptionsView.EnableAppearanceOddRow = true;
            dirtyJobsGridView.OptionsView.ShowGroupPanel = false;
            dirtyJobsGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            dirtyJobsGridView.OptionsView.ShowIndicator = false;
            dirtyJobsGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            dirtyJobsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(dirtyJobsGridView_SelectionChanged);
            dirtyJobsGridView.FocusedRowChanged += new FocusedRowChangedEventHandler(dirtyJobsGridView_FocusedRowChanged);
            dirtyJobsGridView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(dirtyJobsGridView_CustomColumnDisplayText);
            // 
            // dirtyJobsIDGridColumn
            // 
            dirtyJobsIDGridColumn.Caption = "ID";
            dirtyJobsIDGridColumn.FieldName = "ID";
            dirtyJobsIDGridColumn.Name = "dirtyJobsIDGridColumn";
            dirtyJobsIDGridColumn.OptionsColumn.AllowMove = false;
            dirtyJobsIDGridColumn.OptionsColumn.AllowShowHide = false;
            dirtyJobsIDGridColumn.OptionsColumn.AllowSize = false;
            dirtyJobsIDGridColumn.OptionsColumn.FixedWidth = true;
            dirtyJobsIDGridColumn.Visible = true;
            dirtyJobsIDGridColumn.VisibleIndex = 0;
            dirtyJobsIDGridColumn.Width = 40;
            // 
            // dirtyJobsNameGridColumn
            // 
            dirtyJobsNameGridColumn.Caption = "Name";
            dirtyJobsNameGridColumn.FieldName = "Name";
            dirtyJobsNameGridColumn.Name = "dirtyJobsNameGridColumn";
            dirtyJobsNameGridColumn.Visible = true;
            dirtyJobsNameGridColumn.VisibleIndex = 1;
            // 
            // dirtyJobsTypeGridColumn
            // 
            dirtyJobsTypeGridColumn.Caption = "Typ";
            dirtyJobsTypeGridColumn.FieldName = "Type";
            dirtyJobsTypeGridColumn.Name = "dirtyJobsTypeGridColumn";
            dirtyJobsTypeGridColumn.Visible = true;
            dirtyJobsTypeGridColumn.VisibleIndex = 2;
            // 
            // dirtyJobsDateGridColumn
            // 
            dirtyJobsDateGridColumn.Caption = "Datum";
            dirtyJobsDateGridColumn.FieldName = "Date";
            dirtyJobsDateGridColumn.MinWidth = 140;
            dirtyJobsDateGridColumn.Name = "dirtyJobsDateGridColumn";
            dirtyJobsDateGridColumn.OptionsColumn.AllowMove = false;
            dirtyJobsDateGridColumn.OptionsColumn.AllowShowHide = false;
            dirtyJobsDateGridColumn.OptionsColumn.AllowSize = false;
            dirtyJobsDateGridColumn.OptionsColumn.FixedWidth = true;
            dirtyJobsDateGridColumn.Visible = true;
            dirtyJobsDateGridColumn.VisibleIndex = 3;
            dirtyJobsDateGridColumn.Width = 140;
            // 
            // dirtyJobsSourcePathGridColumn
            // 
            dirtyJobsSourcePathGridColumn.Caption = "Quellpfad";
            dirtyJobsSourcePathGridColumn.FieldName = "SourcePath";
            dirtyJobsSourcePathGridColumn.Name = "dirtyJobsSourcePathGridColumn";
            dirtyJobsSourcePathGridColumn.Visible = true;
            dirtyJobsSourcePathGridColumn.VisibleIndex = 4;
            dirtyJobsSourcePathGridColumn.Width = 65;
            // 
            // dirtyJobsDestinationPathGridColumn
            // 
            dirtyJobsDestinationPathGridColumn.Caption = "Zielpfad";
            dirtyJobsDestinationPathGridColumn.FieldName = "DestinationPath";
            dirtyJobsDestinationPathGridColumn.Name = "dirtyJobsDestinationPathGridColumn";
            dirtyJobsDestinationPathGridColumn.Visible = true;
            dirtyJobsDestinationPathGridColumn.VisibleIndex = 5;
            dirtyJobsDestinationPathGridColumn.Width = 66;
            // 
            // dirtyJobsDisplayModeComboBox
            // 
            dirtyJobsDisplayModeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dirtyJobsDisplayModeComboBox.CueText = null;
            dirtyJobsDisplayModeComboBox.DisplayMember = "Item1";
            dirtyJobsDisplayModeComboBox.Location = new Point(0, 0);
            dirtyJobsDisplayModeComboBox.Name = "dirtyJobsDisplayModeComboBox";
            dirtyJobsDisplayModeComboBox.Properties.AllowFocused = false;
            dirtyJobsDisplayModeComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            dirtyJobsDisplayModeComboBox.Properties.Appearance.Options.UseFont = true;
            dirtyJobsDisplayModeComboBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            dirtyJobsDisplayModeComboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            dirtyJobsDisplayModeComboBox.Properties.AutoHeight = false;
            dirtyJobsDisplayModeComboBox.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            dirtyJobsDisplayModeComboBox.Properties.NullValuePrompt = null;
            dirtyJobsDisplayModeComboBox.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            dirtyJobsDisplayModeComboBox.Size = new Size(463, 30);
            dirtyJobsDisplayModeComboBox.TabIndex = 2;
            dirtyJobsDisplayModeComboBox.SelectedIndexChanged += new EventHandler(dirtyJobsDisplayModeComboBox_SelectedIndexChanged);
            // 
            // RawDirtyBuildItemsJobsContentControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(79, 79, 79);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(dirtyJobsGridControl);
            Controls.Add(dirtyJobsDisplayModeComboBox);
            Name = "RawDirtyBuildItemsJobsContentControl";
            Size = new Size(463, 414);
            ((ISupportInitialize)dirtyJobsGridControl).EndInit();
            ((ISupportInitialize)dirtyJobsGridView).EndInit();
            ((ISupportInitialize)dirtyJobsDisplayModeComboBox.Properties).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Its property names match the grid columns' FieldName values (ID, Name, Type, Date,
        /// SourcePath, DestinationPath). Renaming a property empties its column.
        /// </summary>
        private sealed class JobWrapper
        {
            private readonly RenderFileOperationJobInfo _job;

            public JobWrapper(RenderFileOperationJobInfo job)
            {
                _job = job;
            }

            public long ID
            {
                get { return _job.ID; }
            }

            public string Name
            {
                get { return _job.UserReadableName; }
            }

            public string Type
            {
                // Shows the localized description of the operation type instead of the raw enum
                // name.
                get { return _job.OperationType.GetEnumDescription(true); }
            }

            public DateTime Date
            {
                get { return _job.Date; }
            }

            public string SourcePath
            {
                get { return _job.RelativePath1; }
            }

            public string DestinationPath
            {
                get { return _job.RelativePath2; }
            }
        }

        /// <summary>
        /// The declaration order sets the combo order, so it also sets what a persisted index
        /// means. Reordering the values changes which mode a saved index restores.
        /// </summary>
        private enum JobFillMode
        {
            [LocalizableDescription("Str_JobFillMode_AllDirty", typeof(Resources))]
            AllDirty,

            [LocalizableDescription("Str_JobFillMode_AllToCopy", typeof(Resources))]
            AllToCopy
        }
    }
}
