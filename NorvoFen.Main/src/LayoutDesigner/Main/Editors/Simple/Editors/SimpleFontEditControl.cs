/*
 * Shows a font choice as a single-line popup editor. Its dropdown holds a
 * SimpleFontEditDropDownContentControl, which owns all the real values. Value, value-array,
 * modified-flag, owner and item calls are forwarded to that inner control. Setting a value,
 * setting values and the inner change event each rebuild the editor text from the inner control's
 * values afterwards. Changes made inside the dropdown reach outside listeners as a plain
 * EditControlValueChanged from this control, raised after the text has been refreshed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPopupContainer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors
{
    /// <summary>
    /// A user control that lets the user pick a font
    /// </summary>
    public class SimpleFontEditControl : DevExpressXtraUserControlBase,
                                         IGetSetValue, IModifyAware, IGetSetValueArray, ISimpleEditControl
    {
        private LayoutConfigurationItem _item;
        private ISimpleEditControlOwner _owner;
        private IContainer components;
        private MyPopupContainerEdit popupContainerEdit1;
        private PopupContainerControl popupContainerControl1;
        private SimpleFontEditDropDownContentControl simpleFontEditDropDownContentControl1;

        public SimpleFontEditControl()
        {
            InitializeComponent();
            // Outside the designer, the control shrinks from its 330 by 227 design size to the
            // edit box's 330 by 30, so only the box takes space in a form. The dropdown change
            // handler is likewise hooked only at runtime.
            if (!DesignMode)
            {
                Width = popupContainerEdit1.Width;
                Height = popupContainerEdit1.Height;
                simpleFontEditDropDownContentControl1.EditControlValueChanged +=
                    simpleFontEditDropDownContentControl1_EditControlValueChanged;
            }
        }

        #region IGetSetValue Members

        ///<summary>
        /// Gets or sets the control value
        ///</summary>
        object IGetSetValue.ControlValue
        {
            // Reads straight from the inner control; the text shown in the box is not consulted.
            get { return ((IGetSetValue) simpleFontEditDropDownContentControl1).ControlValue; }
            set
            {
                ((IGetSetValue) simpleFontEditDropDownContentControl1).ControlValue = value;
                // The box text is only a copy of the values, so it is rebuilt after every write to
                // keep it in step.
                updateEditText();
            }
        }

        #endregion

        #region IGetSetValueArray Members

        ///<summary>
        /// Sets the control values
        ///</summary>
        void IGetSetValueArray.SetValues(StringObjectDictionary valuesToReadFrom)
        {
            ((IGetSetValueArray) simpleFontEditDropDownContentControl1).SetValues(valuesToReadFrom);
            updateEditText();
        }

        ///<summary>
        /// Gets the control values
        ///</summary>
        void IGetSetValueArray.GetValues(StringObjectDictionary valuesToWriteTo)
        {
            ((IGetSetValueArray) simpleFontEditDropDownContentControl1).GetValues(valuesToWriteTo);
        }

        #endregion

        #region IModifyAware Members

        /// <summary>
        /// Gets or sets, whether or not the form is modified since loaded or last saved
        /// </summary>
        bool IModifyAware.IsModified
        {
            get { return ((IModifyAware) simpleFontEditDropDownContentControl1).IsModified; }
            set { ((IModifyAware) simpleFontEditDropDownContentControl1).IsModified = value; }
        }

        #endregion

        #region ISimpleEditControl Members

        /// <summary>
        /// Public, so callers can check the inner control's modified flag without casting. It reads
        /// through IModifyAware.
        /// </summary>
        public bool IsModified
        {
            get { return ((IModifyAware) this).IsModified; }
        }

        public void MarkAsUnmodified()
        {
            ((IModifyAware) this).IsModified = false;
        }

        #endregion

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        /// <summary>
        /// Kept here and also forwarded, so the inner control has the owner too.
        /// </summary>
        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            _owner = owner;
            ((ISimpleEditControl) simpleFontEditDropDownContentControl1).SetOwner(owner);
        }

        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
            _item = item;
            ((ISimpleEditControl) simpleFontEditDropDownContentControl1).SetItem(item);
        }

        /// <summary>
        /// Refreshes the box text before notifying, so listeners that read the text see the new
        /// values.
        /// </summary>
        private void simpleFontEditDropDownContentControl1_EditControlValueChanged(object sender,
                                                                                   EventArgs e)
        {
            updateEditText();
            if (EditControlValueChanged != null)
            {
                EditControlValueChanged(this,
                                        new EditControlValueChangedEventArgs());
            }
        }

        /// <summary>
        /// Joins each value's string form with ", " and writes null as empty, so values "Arial" and
        /// 12 show as "Arial, 12". A separator is added only once some text has built up, so a null
        /// first value adds no leading comma. The final TrimEnd drops the dangling ", " that a null
        /// last value leaves, turning "Arial, " into "Arial".
        /// </summary>
        private void updateEditText()
        {
            var values = new StringObjectDictionary();
            ((IGetSetValueArray) simpleFontEditDropDownContentControl1).GetValues(values);
            var editorText = string.Empty;
            foreach (var valuePair in values)
            {
                if (!string.IsNullOrEmpty(editorText))
                {
                    editorText += ", ";
                }
                editorText += valuePair.Value == null ? string.Empty : valuePair.Value.ToString();
            }
            popupContainerEdit1.Text = editorText.TrimEnd(' ', ',');
        }

        private void popupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The popup container is set as the edit's PopupControl, so the Combo button opens it as
        /// the dropdown. It is also added to this control at (0, 40), below the 30-pixel edit box.
        /// Its 181-pixel height ends at 221, inside the 227-pixel design height.
        /// </summary>
        private void InitializeComponent()
        {
            popupContainerEdit1 = new MyPopupContainerEdit();
            popupContainerControl1 = new PopupContainerControl();
            simpleFontEditDropDownContentControl1 = new SimpleFontEditDropDownContentControl();
            ((ISupportInitialize) popupContainerEdit1.Properties).BeginInit();
            ((ISupportInitialize) popupContainerControl1).BeginInit();
            popupContainerControl1.SuspendLayout();
            SuspendLayout();
            // 
            // popupContainerEdit1
            // 
            popupContainerEdit1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            popupContainerEdit1.Location = new Point(0, 0);
            popupContainerEdit1.Name = "popupContainerEdit1";
            popupContainerEdit1.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            popupContainerEdit1.Properties.Appearance.Options.UseFont = true;
            popupContainerEdit1.Properties.AutoHeight = false;
            popupContainerEdit1.Properties.Buttons.AddRange(new[]
                                                                {
                                                                    new EditorButton(ButtonPredefines.Combo)
                                                                });
            popupContainerEdit1.Properties.PopupControl = popupContainerControl1;
            popupContainerEdit1.Properties.PopupSizeable = false;
            popupContainerEdit1.Properties.ShowPopupCloseButton = false;
            popupContainerEdit1.Size = new Size(330, 30);
            popupContainerEdit1.TabIndex = 2;
            popupContainerEdit1.QueryPopUp += popupContainerEdit1_QueryPopUp;
            // 
            // popupContainerControl1
            // 
            popupContainerControl1.Controls.Add(simpleFontEditDropDownContentControl1);
            popupContainerControl1.Location = new Point(0, 40);
            popupContainerControl1.MinimumSize = new Size(315, 181);
            popupContainerControl1.Name = "popupContainerControl1";
            popupContainerControl1.Size = new Size(327, 181);
            popupContainerControl1.TabIndex = 3;
            // 
            // simpleFontEditDropDownContentControl1
            // 
            simpleFontEditDropDownContentControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            simpleFontEditDropDownContentControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            simpleFontEditDropDownContentControl1.Appearance.Options.UseFont = true;
            simpleFontEditDropDownContentControl1.Appearance.Options.UseForeColor = true;
            simpleFontEditDropDownContentControl1.Dock = DockStyle.Fill;
            simpleFontEditDropDownContentControl1.Location = new Point(0, 0);
            simpleFontEditDropDownContentControl1.Name = "simpleFontEditDropDownContentControl1";
            simpleFontEditDropDownContentControl1.Size = new Size(327, 181);
            simpleFontEditDropDownContentControl1.TabIndex = 0;
            // 
            // SimpleFontEditControl
            // 
            Appearance.BackColor = Color.FromArgb(247, 247, 247);
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(popupContainerControl1);
            Controls.Add(popupContainerEdit1);
            Name = "SimpleFontEditControl";
            Size = new Size(330, 227);
            ((ISupportInitialize) popupContainerEdit1.Properties).EndInit();
            ((ISupportInitialize) popupContainerControl1).EndInit();
            popupContainerControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
