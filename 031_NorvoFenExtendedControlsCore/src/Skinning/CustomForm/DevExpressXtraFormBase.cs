/*
 * Base of the product's skinned dialog forms. Like DevExpressXtraUserControlBase it carries the UI
 * refresh and the fill hooks the derived forms call; in addition SaveState/RestoreState keep the
 * state of single controls (check box, combo box, text box, split position, grid columns) in the
 * persistent storage, under the form's type and the control's name.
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

        protected virtual void InitiallyFillLists() { }

        protected virtual void FillItemToControls() { }

        protected virtual void FillControlsToItem() { }

        private string stateKey(string name, string part)
        {
            return string.Format(CultureInfo.InvariantCulture, @"{0}.{1}.{2}", GetType().FullName, name, part);
        }

        public void SaveState(CheckEdit control)
        {
            PersistanceHelper.SaveValue(stateKey(control.Name, @"Checked"), control.Checked);
        }

        public void RestoreState(CheckEdit control)
        {
            control.Checked = PersistanceHelper.RestoreValue(stateKey(control.Name, @"Checked"), control.Checked);
        }

        /// <summary>
        /// A drop-down list keeps its selected index, an editable combo box its text.
        /// </summary>
        public void SaveState(ComboBoxEdit control)
        {
            PersistanceHelper.SaveValue(stateKey(control.Name, @"SelectedIndex"), control.SelectedIndex);
            PersistanceHelper.SaveValue(stateKey(control.Name, @"Text"), control.Text);
        }

        public void RestoreState(ComboBoxEdit control)
        {
            var index = PersistanceHelper.RestoreValue(stateKey(control.Name, @"SelectedIndex"), -1);
            if (index >= 0 && index < control.Properties.Items.Count)
            {
                control.SelectedIndex = index;
            }
            else if (control.Properties.TextEditStyle != DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor)
            {
                control.Text = PersistanceHelper.RestoreValue(stateKey(control.Name, @"Text"), control.Text);
            }
        }

        public void SaveState(TextEdit control)
        {
            PersistanceHelper.SaveValue(stateKey(control.Name, @"Text"), control.Text);
        }

        public void RestoreState(TextEdit control)
        {
            control.Text = PersistanceHelper.RestoreValue(stateKey(control.Name, @"Text"), control.Text);
        }

        public void SaveState(SplitContainerControl control)
        {
            PersistanceHelper.SaveValue(stateKey(control.Name, @"SplitterPosition"), control.SplitterPosition);
        }

        public void RestoreState(SplitContainerControl control)
        {
            control.SplitterPosition = PersistanceHelper.RestoreValue(stateKey(control.Name, @"SplitterPosition"), control.SplitterPosition);
        }

        /// <summary>
        /// Each column's width and visible position, by the column's field name.
        /// </summary>
        public void SaveState(GridView view)
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in view.Columns)
            {
                PersistanceHelper.SaveValue(stateKey(view.Name, column.FieldName + @".Width"), column.Width);
                PersistanceHelper.SaveValue(stateKey(view.Name, column.FieldName + @".VisibleIndex"), column.VisibleIndex);
            }
        }

        public void RestoreState(GridView view)
        {
            view.BeginUpdate();
            try
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in view.Columns)
                {
                    column.Width = PersistanceHelper.RestoreValue(stateKey(view.Name, column.FieldName + @".Width"), column.Width);
                    column.VisibleIndex = PersistanceHelper.RestoreValue(stateKey(view.Name, column.FieldName + @".VisibleIndex"), column.VisibleIndex);
                }
            }
            finally
            {
                view.EndUpdate();
            }
        }
    }
}
