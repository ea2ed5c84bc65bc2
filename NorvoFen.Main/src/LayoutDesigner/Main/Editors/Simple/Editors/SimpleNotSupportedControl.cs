/*
 * Shows a fixed red "Type not supported in simple mode." message where a simple editor would
 * normally appear. The editor interfaces are implemented as no-ops, so code that drives simple
 * editors can host this control unchanged: its value is always null, it never reports a
 * modification, and it ignores subscribers, owner and item.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Configuration;
using NorvoFen.RuntimeGui.MiscControls;
using EltaTor.WinForms.Common;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomUserControl;

#endregion

namespace NorvoFen.Main.LayoutDesigner.Main.Editors.Simple.Editors
{
    public class SimpleNotSupportedControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware, ISimpleEditControl
    {
        private IContainer components;
        private MyLabelControl myLabelControl1;

        public SimpleNotSupportedControl()
        {
            InitializeComponent();
            // InitializeComponent creates the label, so this colour can only be set after that
            // call.
            myLabelControl1.ForeColor = Color.Red;
        }

        #region IGetSetValue Members

        object IGetSetValue.ControlValue
        {
            get
            {
                // Always null, and the setter discards whatever is written, so nothing can be
                // edited or saved here.
                return null;
            }
            set
            {
            }
        }

        #endregion

        #region IModifyAware Members

        bool IModifyAware.IsModified
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        #endregion

        #region ISimpleEditControl Members

        bool ISimpleEditControl.IsModified
        {
            get
            {
                // Forwards to the IModifyAware getter, which is always false, so MarkAsUnmodified
                // has nothing to reset.
                return ((IModifyAware) this).IsModified;
            }
        }

        void ISimpleEditControl.MarkAsUnmodified()
        {
            ((IModifyAware) this).IsModified = false;
        }

        /// <summary>
        /// Handlers are neither stored nor raised, so subscribers are never notified.
        /// </summary>
        event EventHandler<EditControlValueChangedEventArgs> ISimpleEditControl.EditControlValueChanged
        {
            add
            {
            }
            remove
            {
            }
        }

        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
        }

        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label fills the control, and with auto-size off and wrapping disabled the message
        /// stays on one line without resizing the control.
        /// </summary>
        private void InitializeComponent()
        {
            myLabelControl1 = new MyLabelControl();
            SuspendLayout();
            // 
            // myLabelControl1
            // 
            myLabelControl1.Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl1.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            myLabelControl1.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            myLabelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            myLabelControl1.Dock = DockStyle.Fill;
            myLabelControl1.Location = new Point(0, 0);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new Size(140, 36);
            myLabelControl1.TabIndex = 0;
            myLabelControl1.Text = "Type not supported in simple mode.";
            // 
            // SimpleNotSupportedControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(myLabelControl1);
            Name = "SimpleNotSupportedControl";
            Size = new Size(140, 36);
            ResumeLayout(false);
        }
    }
}
