/*
 * Shows one configure button for a multiple-page selection field, and clicking it opens a modal
 * MultiplePageSelectionForm. The form is created on the first click and reused after that.
 * Initialize stores the field definition and SetValues stores the source dictionary, and both are
 * handed to the form when it is created. Once the form exists, SetValues also forwards to it
 * directly, while GetValues writes nothing until the button has been clicked at least once. Only
 * an OK result from the dialog raises EditControlValueChanged.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MultiplePageSelection
{
    /// <summary>
    /// Konfigurationssteuerelement für Mehrfachseitenauswahl.
    /// </summary>
    [Designer(typeof(MyButtonCustomerDesigner))]
    public class MultiplePageSelectionConfigureUserControl : DevExpressXtraUserControlBase, IGetSetValueArray
    {
        /// <summary>
        /// Created on the first button click and kept until Dispose, so the same dialog instance is
        /// shown on every later click; while it is null, GetValues leaves the target dictionary
        /// untouched.
        /// </summary>
        private MultiplePageSelectionForm _editForm = null;
        /// <summary>
        /// Set by Initialize but passed to the form only when the form is first created, so a call
        /// to Initialize after the first click does not reach the existing form.
        /// </summary>
        private WebStyleFieldDefinitionMultiplePageSelection _fieldDef;
        /// <summary>
        /// Remembered so that values supplied before the form exists can still be applied when it
        /// is created.
        /// </summary>
        private StringObjectDictionary _valuesToReadFrom = null;
        private MySimpleButton buttonConfigure;
        private IContainer components = null;

        /// <summary>
        /// Overridden to override an "InitializeComponent" warning about the default value for the layout control's Padding property.
        /// </summary>
        protected override System.Windows.Forms.Padding DefaultMargin
        {
            get
            {
                return MySimpleButton.ButtonDefaultMargin; //overridden to override an "InitializeComponent" warning about the default value for the layout control's Padding property
            }
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public MultiplePageSelectionConfigureUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Überschreibt <see cref="UserControl"/>.<see cref="UserControl.MaximumSize"/>.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MaximumSize
        {
            get
            {
                // The getter ignores whatever the setter stored: reads always return 4096 by 30,
                // so the 28-pixel height assigned in InitializeComponent is never read back
                // through this property.
                return new Size(4096, 30);
            }
            set
            {
                base.MaximumSize = value;
            }
        }

        /// <summary>
        /// Überschreibt <see cref="UserControl"/>.<see cref="UserControl.MinimumSize"/>.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Size MinimumSize
        {
            get
            {
                // Likewise fixed at 10 by 30, so together with MaximumSize the reported height
                // range is exactly 30 pixels.
                return new Size(10, 30);
            }
            set
            {
                base.MinimumSize = value;
            }
        }

        /// <summary>
        /// Wird aufgerufen, wenn sich der Wert im Eingabefeld ändert (per Maus/Tastatur), bevor der Fokus verlassen wird.
        /// </summary>
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        /// <summary>
        /// Wird aufgerufen, wenn sich der Wert im Eingabefeld ändert (per Maus/Tastatur) unabhängig vom Verlassen des Fokus.
        /// </summary>
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        /// <summary>
        /// Benachrichtigt über <see cref="EditControlLiveValueChanged"/>.
        /// </summary>
        private void notifyEditControlLiveValueChanged()
        {
            // Checked against null because invoking an event with no subscribers would throw a
            // NullReferenceException.
            if (EditControlLiveValueChanged != null)
            {
                EditControlLiveValueChanged(this, new EditControlValueChangedEventArgs());
            }
        }

        /// <summary>
        /// Benachrichtigt über <see cref="EditControlValueChanged"/>.
        /// </summary>
        private void notifyEditControlValueChanged()
        {
            if (EditControlValueChanged != null)
            {
                EditControlValueChanged(this, new EditControlValueChangedEventArgs());
            }
        }

        /// <summary>
        /// Setzt Werte in Zwischenspeicher.
        /// </summary>
        /// <param name="valuesToReadFrom">Zwischenspeicher.</param>
        public void SetValues(StringObjectDictionary valuesToReadFrom)
        {
            // Stored first so that a form created later still receives these values; the
            // null-conditional call updates a form that already exists.
            _valuesToReadFrom = valuesToReadFrom;
            _editForm?.SetValues(valuesToReadFrom);
        }

        /// <summary>
        /// Schreibt Werte aus Zwischenspeicher.
        /// </summary>
        /// <param name="valuesToWriteTo">Zwischenspeicher.</param>
        public void GetValues(StringObjectDictionary valuesToWriteTo)
        {
            // Before the first click the form is null and nothing is written, so the caller's
            // dictionary keeps its previous contents.
            _editForm?.GetValues(valuesToWriteTo);
        }

        /// <summary>
        /// Initialisiert Steuerelement.
        /// </summary>
        /// <param name="fieldDef">Definiiton des Feldes.</param>
        public void Initialize(WebStyleFieldDefinitionMultiplePageSelection fieldDef)
        {
            _fieldDef = fieldDef;
        }

        private void buttonConfigure_Click(object sender, EventArgs e)
        {
            if (_editForm == null)
            {
                // Initialize runs before SetValues so the form has its field definition before any
                // values are loaded into it.
                _editForm = new MultiplePageSelectionForm();
                _editForm.Initialize(_fieldDef);
                if (_valuesToReadFrom != null)
                {
                    _editForm.SetValues(_valuesToReadFrom);
                }
            }
            // Only OK counts as a change; Cancel or closing the dialog raises no notification.
            if (_editForm.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                notifyEditControlValueChanged();
            }
        }

        /// <summary>
        /// Gibt verwendete Ressourcen frei.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen freigegeben werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The form is not added to components, so it has to be disposed here explicitly and
            // the reference is cleared.
            if (disposing && _editForm != null)
            {
                _editForm.Dispose();
                _editForm = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Button and control appearance come from the resource file; the MaximumSize and
        /// MinimumSize assignments at the end go through the overridden setters, whose values the
        /// overridden getters never return.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(MultiplePageSelectionConfigureUserControl));
            buttonConfigure = new MySimpleButton();
            SuspendLayout();
            // 
            // buttonConfigure
            // 
            resources.ApplyResources(buttonConfigure, "buttonConfigure");
            buttonConfigure.Appearance.Font = (Font)resources.GetObject("buttonConfigure.Appearance.Font");
            buttonConfigure.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("buttonConfigure.Appearance.GradientMode");
            buttonConfigure.Appearance.Image = (Image)resources.GetObject("buttonConfigure.Appearance.Image");
            buttonConfigure.Appearance.Options.UseFont = true;
            buttonConfigure.Name = "buttonConfigure";
            buttonConfigure.WantDrawFocusRectangle = true;
            buttonConfigure.Click += new EventHandler(buttonConfigure_Click);
            // 
            // MultiplePageSelectionConfigureUserControl
            // 
            resources.ApplyResources(this, "$this");
            Appearance.BackColor = (Color)resources.GetObject("MultiplePageSelectionConfigureUserControl.Appearance.BackColor");
            Appearance.Font = (Font)resources.GetObject("MultiplePageSelectionConfigureUserControl.Appearance.Font");
            Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("MultiplePageSelectionConfigureUserControl.Appearance.GradientMode");
            Appearance.Image = (Image)resources.GetObject("MultiplePageSelectionConfigureUserControl.Appearance.Image");
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(buttonConfigure);
            MaximumSize = new Size(4096, 28);
            MinimumSize = new Size(93, 28);
            Name = "MultiplePageSelectionConfigureUserControl";
            ResumeLayout(false);
        }
    }
}
