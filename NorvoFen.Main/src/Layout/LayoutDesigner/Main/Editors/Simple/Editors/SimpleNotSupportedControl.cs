/*
 * A placeholder editor for simple mode that only shows a fixed red message filling the control. It
 * ignores every value, owner, item and change-event subscription given to it. Nothing is stored,
 * so its value always reads as null and it never raises a change event.
 */
using EltaTor.WinForms.Common;
using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MiscControls;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Simple.Editors
{
    public class SimpleNotSupportedControl : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase, IGetSetValue, ISimpleEditControl
    {
        private System.ComponentModel.IContainer components;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;

        public SimpleNotSupportedControl()
        {
            InitializeComponent();

            // This is set after InitializeComponent because the label exists only once that method
            // has created it.
            myLabelControl1.ForeColor = System.Drawing.Color.Red;
        }

        object IGetSetValue.ControlValue
        {
            // This always returns null, so callers get nothing to save from this editor.
            get => null;
            set
            {
                // do nothing...
            }
        }

        event System.EventHandler<EditControlValueChangedEventArgs> ISimpleEditControl.EditControlValueChanged
        {
            // Handlers are dropped rather than stored, so subscribers are never notified.
            add
            {
                // do nothing...
            }
            remove
            {
                // do nothing...
            }
        }

        void ISimpleEditControl.SetOwner(ISimpleEditControlOwner owner)
        {
            // do nothing...
        }

        void ISimpleEditControl.SetItem(LayoutConfigurationItem item)
        {
            // do nothing...
        }

        protected override void Dispose(bool disposing)
        {
            // The components field is disposed only when it is not null; the label is a child
            // control and is disposed by the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            myLabelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            SuspendLayout();
            // 
            // myLabelControl1
            // 
            myLabelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myLabelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            myLabelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            myLabelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            myLabelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            myLabelControl1.Location = new System.Drawing.Point(0, 0);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new System.Drawing.Size(140, 36);
            myLabelControl1.TabIndex = 0;
            myLabelControl1.Text = "Type not supported in simple mode.";
            // 
            // SimpleNotSupportedControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(myLabelControl1);
            Name = "SimpleNotSupportedControl";
            Size = new System.Drawing.Size(140, 36);
            ResumeLayout(false);
        }
    }
}
