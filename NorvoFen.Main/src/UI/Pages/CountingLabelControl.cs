/*
 * Shows the trimmed character count of an attached text or combo editor and updates it after
 * typing pauses. Each edit-value change restarts a timer and remembers which editor sent it. The
 * timer's tick then reads that editor's text and writes the count as invariant digits. Attach must
 * be called before any counting happens, and it also resets the shown count to "0". The chosen
 * CountingType is passed through applyIndication with each new length.
 */
using System;
using System.ComponentModel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Zeta.EnterpriseLibrary.Tools.Scripting;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using Zeta.EnterpriseLibrary.Windows.UserControls.TreeViewStuff;

namespace NorvoFen.Main.UI.Pages
{
    public class CountingLabelControl : SolsaRel.Skinning.CustomLabelEdit.MyLabelControl
    {
        public enum CountingType
        {
            None,
            Title,
            MetaDescription,
            MetaKeywords,
        }

        public CountingLabelControl()
        {
            InitializeComponent();
            // SystemInformation.KeyboardDelay runs from 0 to 3, so the debounce interval is 250 to
            // 1000 ms. For example, a setting of 1 gives (1 + 1) * 250 = 500 ms after the last
            // change.
            timer1.Interval = (System.Windows.Forms.SystemInformation.KeyboardDelay + 1) * 250;
        }

        public void Attach(TextEdit textEdit)
        {
            // Only text editors get right-aligned digits; combo boxes keep their default
            // alignment.
            Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            Appearance.Options.UseTextOptions = true;
            // Each call adds another handler, so attaching the same editor twice makes it restart
            // the timer twice per change.
            textEdit.EditValueChanged += textEdit_EditValueChanged;
            Text = "0";
        }

        public void Attach(ComboBoxEdit comboBoxEdit)
        {
            comboBoxEdit.EditValueChanged += comboBoxEdit_EditValueChanged;
            Text = "0";
        }

        private void applyIndication(int length)
        {
            switch (Type)
            {
                case CountingType.None:
                    break;

                case CountingType.Title:
                    break;

                case CountingType.MetaDescription:
                    break;

                case CountingType.MetaKeywords:
                    break;
            }
        }

        private void textEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Stopping before starting restarts the countdown, so a burst of keystrokes produces a
            // single count after the last one. If one label is attached to several editors, the
            // most recent sender wins.
            timer1.Stop();
            _isComboBox = false;
            _sender = sender;
            timer1.Start();
        }

        private void comboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            timer1.Stop();
            _isComboBox = true;
            _sender = sender;
            timer1.Start();
        }

        public CountingType Type { get; set; }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // A tick that arrives after disposal is ignored and never touches the released editor.
            if (!IsDisposed)
            {
                timer1.Stop();
                doFill();
            }
        }

        private void doFill()
        {
            if (_isComboBox)
            {
                // Leading and trailing spaces are not counted; "  ab " shows 2.
                int result = ((ComboBoxEdit)_sender).Text.Trim().Length;
                Text = result.ToString(System.Globalization.CultureInfo.InvariantCulture);
                applyIndication(result);
                return;
            }

            {
                int result = ((TextEdit)_sender).Text.Trim().Length;
                Text = result.ToString(System.Globalization.CultureInfo.InvariantCulture);
                applyIndication(result);
                return;
            }
        }

        // true: ComboBox, false: TextEdit
        private bool _isComboBox = false;

        // sender object
        private object _sender = null;

        private System.Windows.Forms.Timer timer1;
        private IContainer components;
    }
}
