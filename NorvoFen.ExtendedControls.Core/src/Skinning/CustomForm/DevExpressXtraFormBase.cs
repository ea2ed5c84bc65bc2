/*
 * Base of the product's skinned dialog forms. Like DevExpressXtraUserControlBase it carries the UI
 * refresh and the fill hooks the derived forms call; in addition SaveState/RestoreState keep the
 * state of single controls (check box, combo box, text box, split position, grid columns) in the
 * persistent storage, under the type of the control's form and the control's name. They are
 * static, so user controls and other forms call them too. InitializeTabPage tells the form the
 * first time each page of its tab controls is shown, so a page can fill itself late.
 */
using System;
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm
{
    public class DevExpressXtraFormBase : MyXtraForm, IUpdateUI
    {
        private UpdateUIController _uuiController;
        private bool _insideNeedUpdateUI;

        protected UpdateUIController UuiController
        {
            get { return _uuiController ?? (_uuiController = new UpdateUIController(this)); }
        }

        public virtual void DoUpdateUI(UpdateUIInformation information) { }

        public virtual void PerformUpdateUI(object userState = null)
        {
            if (DesignModeHelper.IsDesignMode) return;

            UuiController.PerformUpdateUI(this, userState);
            NotifyNeedUpdateUI();
        }

        /// <summary>
        /// Whether an exception is on its way up through the current thread (e.g. the form closes
        /// because its message loop is left by one). Mono cannot tell and answers false.
        /// </summary>
        protected bool IsThrowing
        {
            get
            {
                try
                {
                    return System.Runtime.InteropServices.Marshal.GetExceptionPointers() != IntPtr.Zero;
                }
                catch (NotImplementedException)
                {
                    return false;
                }
            }
        }

        /// <summary>Whether this form is the application's active (foreground) window.</summary>
        protected bool IsForegroundWindow => ActiveForm == this;

        /// <summary>Centres the form on the screen (Form.CenterToScreen, for code outside the form).</summary>
        public void PublicCenterToScreen() => CenterToScreen();

        /// <summary>Centres the form on its parent (Form.CenterToParent, for code outside the form).</summary>
        public void PublicCenterToParent() => CenterToParent();

        public void NotifyNeedUpdateUI()
        {
            if (_insideNeedUpdateUI) return;

            _insideNeedUpdateUI = true;
            try
            {
                NeedUpdateUI?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                _insideNeedUpdateUI = false;
            }
        }

        public event EventHandler NeedUpdateUI;

        /// <summary>
        /// The list box's InitializeTabPageEventArgs under the name the forms use.
        /// </summary>
        public class InitializeTabPageEventArgs : NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.InitializeTabPageEventArgs
        {
            public InitializeTabPageEventArgs(DevExpress.XtraTab.XtraTabPage tabPage)
                : base(tabPage)
            {
            }
        }

        public event EventHandler<InitializeTabPageEventArgs> InitializeTabPage;

        private readonly System.Collections.Generic.HashSet<DevExpress.XtraTab.XtraTabPage> _initializedTabPages = new System.Collections.Generic.HashSet<DevExpress.XtraTab.XtraTabPage>();

        /// <summary>The host the forms ask for their icon and to hide the start splash; the main form sets it.</summary>
        public static NorvoFen.ExtendedControls.Core.General.IGuiEnvironment InternalHost { get; set; }

        /// <summary>Whether showing this form hides the start splash.</summary>
        protected virtual bool AllowAutoHideSplash => true;

        /// <summary>Whether the form shows the program's dialog icon instead of its own.</summary>
        protected virtual bool UseSharedIcon => true;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!DesignModeHelper.IsDesignMode)
            {
                var icon = UseSharedIcon ? InternalHost?.GetIconForDialogs() : null;
                if (icon != null && !ReferenceEquals(icon, Icon))
                {
                    Icon = icon;
                }

                hookTabControls(this);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (!DesignModeHelper.IsDesignMode && AllowAutoHideSplash)
            {
                InternalHost?.HideSplash();
            }
        }

        private void hookTabControls(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control control in parent.Controls)
            {
                if (control is DevExpress.XtraTab.XtraTabControl tabControl)
                {
                    tabControl.SelectedPageChanged += (s, a) => initializeTabPage(tabControl.SelectedTabPage);
                    initializeTabPage(tabControl.SelectedTabPage);
                }

                hookTabControls(control);
            }
        }

        /// <summary>Raises <see cref="InitializeTabPage"/> for the tab control's pages as each is first shown.</summary>
        protected void ConnectTabControlInitializingEvents(DevExpress.XtraTab.XtraTabControl tabControl)
        {
            tabControl.SelectedPageChanged += (s, a) => initializeTabPage(tabControl.SelectedTabPage);
            initializeTabPage(tabControl.SelectedTabPage);
        }

        /// <summary>A page the form has filled itself: <see cref="InitializeTabPage"/> is not raised for it any more.</summary>
        protected void MarkTabAsInitialized(DevExpress.XtraTab.XtraTabPage page)
        {
            if (page != null)
            {
                _initializedTabPages.Add(page);
            }
        }

        private void initializeTabPage(DevExpress.XtraTab.XtraTabPage page)
        {
            if (page != null && _initializedTabPages.Add(page))
            {
                InitializeTabPage?.Invoke(this, new InitializeTabPageEventArgs(page));
            }
        }

        protected virtual void InitiallyFillLists() { }

        protected virtual void FillItemToControls() { }

        protected virtual void FillControlsToItem() { }

        private static string stateKey(System.Windows.Forms.Control control, string name, string part)
        {
            return string.Format(CultureInfo.InvariantCulture, @"{0}.{1}.{2}", control?.FindForm()?.GetType().FullName, name, part);
        }

        public static void SaveState(CheckEdit control)
        {
            PersistanceHelper.SaveValue(stateKey(control, control.Name, @"Checked"), control.Checked);
        }

        public static void RestoreState(CheckEdit control)
        {
            control.Checked = PersistanceHelper.RestoreValue(stateKey(control, control.Name, @"Checked"), control.Checked);
        }

        /// <summary>
        /// A drop-down list keeps its selected index, an editable combo box its text.
        /// </summary>
        public static void SaveState(ComboBoxEdit control)
        {
            PersistanceHelper.SaveValue(stateKey(control, control.Name, @"SelectedIndex"), control.SelectedIndex);
            PersistanceHelper.SaveValue(stateKey(control, control.Name, @"Text"), control.Text);
        }

        public static void RestoreState(ComboBoxEdit control)
        {
            var index = PersistanceHelper.RestoreValue(stateKey(control, control.Name, @"SelectedIndex"), -1);
            if (index >= 0 && index < control.Properties.Items.Count)
            {
                control.SelectedIndex = index;
            }
            else if (control.Properties.TextEditStyle != DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor)
            {
                control.Text = PersistanceHelper.RestoreValue(stateKey(control, control.Name, @"Text"), control.Text);
            }
        }

        public static void SaveState(TextEdit control)
        {
            PersistanceHelper.SaveValue(stateKey(control, control.Name, @"Text"), control.Text);
        }

        public static void RestoreState(TextEdit control)
        {
            control.Text = PersistanceHelper.RestoreValue(stateKey(control, control.Name, @"Text"), control.Text);
        }

        public static void SaveState(SplitContainerControl control)
        {
            PersistanceHelper.SaveValue(stateKey(control, control.Name, @"SplitterPosition"), control.SplitterPosition);
        }

        public static void RestoreState(SplitContainerControl control)
        {
            control.SplitterPosition = PersistanceHelper.RestoreValue(stateKey(control, control.Name, @"SplitterPosition"), control.SplitterPosition);
        }

        /// <summary>
        /// Each column's width and visible position, by the column's field name.
        /// </summary>
        public static void SaveState(GridView view)
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in view.Columns)
            {
                PersistanceHelper.SaveValue(stateKey(view.GridControl, view.Name, column.FieldName + @".Width"), column.Width);
                PersistanceHelper.SaveValue(stateKey(view.GridControl, view.Name, column.FieldName + @".VisibleIndex"), column.VisibleIndex);
            }
        }

        /// <summary>
        /// Each column's width and visible position, by the column's field name.
        /// </summary>
        public static void SaveState(DevExpress.XtraTreeList.TreeList treeList)
        {
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in treeList.Columns)
            {
                PersistanceHelper.SaveValue(stateKey(treeList, treeList.Name, column.FieldName + @".Width"), column.Width);
                PersistanceHelper.SaveValue(stateKey(treeList, treeList.Name, column.FieldName + @".VisibleIndex"), column.VisibleIndex);
            }
        }

        public static void RestoreState(DevExpress.XtraTreeList.TreeList treeList)
        {
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in treeList.Columns)
            {
                column.Width = PersistanceHelper.RestoreValue(stateKey(treeList, treeList.Name, column.FieldName + @".Width"), column.Width);
                column.VisibleIndex = PersistanceHelper.RestoreValue(stateKey(treeList, treeList.Name, column.FieldName + @".VisibleIndex"), column.VisibleIndex);
            }
        }

        public static void RestoreState(GridView view)
        {
            view.BeginUpdate();
            try
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in view.Columns)
                {
                    column.Width = PersistanceHelper.RestoreValue(stateKey(view.GridControl, view.Name, column.FieldName + @".Width"), column.Width);
                    column.VisibleIndex = PersistanceHelper.RestoreValue(stateKey(view.GridControl, view.Name, column.FieldName + @".VisibleIndex"), column.VisibleIndex);
                }
            }
            finally
            {
                view.EndUpdate();
            }
        }
    }
}
