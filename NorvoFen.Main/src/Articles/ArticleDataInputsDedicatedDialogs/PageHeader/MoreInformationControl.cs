/*
 * Holds the slideshow header options: an effect combo box, an autoplay checkbox, a
 * seconds-per-image spinner, an inherit checkbox and a "more" link. Owners read and write these
 * values through typed properties and subscribe to MoreClick. Only the Effect setter fills the
 * effect list, so it must run before the getter is read. Loading the control and toggling autoplay
 * both request a UI update, and that update shows the duration spinner only while autoplay is
 * checked.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.Properties;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using EltaTor.Common.Collections;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.PageHeader
{
    public partial class MoreInformationControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// At run time the link's text colour comes from the skin helper, which replaces the colour
        /// set in the designer.
        /// </summary>
        public MoreInformationControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                this.buttonMoreOptions.ForeColor = SkinHelper.DialogElementTextColor;
            }
        }
        /// <summary>
        /// A zero margin lets the panel sit flush against its neighbours in a parent layout.
        /// </summary>
        protected override Padding DefaultMargin
        {
            get { return new Padding(0, 0, 0, 0); }
        }
        /// <summary>
        /// These attributes hide the properties from the property grid and from designer
        /// serialization, so the designer never writes their values into generated code.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MyCheckEdit InheritCheckEdit
        {
            get
            { return this.entailCheckBox; }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MyHyperLinkEdit MoreLinkEdit
        {
            get
            { return this.buttonMoreOptions; }
        }
        /// <summary>
        /// The spinner value is read as a whole number of seconds, and the designer limits it to 1
        /// to 3600 with a default of 7. In the designer the getter returns 0 and writes are
        /// ignored.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int DurationInSeconds
        {
            get
            {
                if (!DesignMode)
                {
                    return (int)this.durationPerImageSpinEdit.Value;
                }
                else
                    return 0;
            }
            set
            {
                if (!DesignMode)
                {
                    this.durationPerImageSpinEdit.Value = value;
                }
            }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public String Effect
        {
            get
            {
                if (!DesignMode)
                {
                    MyTuple<String, String> item = (MyTuple<String, String>)this.effectComboBox.SelectedItem;
                    return item.Item2;
                }
                else
                    return null;
            }
            // Fills the list, then selects the entry whose Item2 key exactly equals value. For
            // example, "fade" selects the second entry, while null or an unknown key such as
            // "zoom" selects index 0, the slide entry.
            set
            {
                if (!DesignMode)
                {
                    ensureEffects();
                    foreach (MyTuple<String, String> item in effectComboBox.Properties.Items)
                    {
                        if (item.Item2 == value)
                        {
                            this.effectComboBox.SelectedItem = item;
                            return;
                        }
                    }
                    this.effectComboBox.SelectedIndex = 0;
                }
            }
        }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AutoPlay
        {
            get
            {
                if (!DesignMode)
                {
                    return this.autoplayCheckEdit.Checked;
                }
                else
                    return false;
            }
            set
            {
                if (!DesignMode)
                {
                    this.autoplayCheckEdit.Checked = value;
                }
            }
        }

        /// <summary>
        /// Each entry pairs resource display text (Item1) with the fixed key used by Effect
        /// (Item2). The count check stops repeated calls from adding duplicates.
        /// </summary>
        private void ensureEffects()
        {
            if (this.effectComboBox.Properties.Items.Count <= 0)
            {
                this.effectComboBox.Properties.Items.Add(new MyTuple<String, String>(Resources.SR_Slide, "slide"));
                this.effectComboBox.Properties.Items.Add(new MyTuple<String, String>(Resources.SR_Fade, "fade"));
            }
        }
        /// <summary>
        /// Fills the effect list before the owner sets the values; the article's values are read
        /// and written by the owner through the properties above.
        /// </summary>
        public void Initialize(NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle article)
        {
            ensureEffects();
            this.PerformUpdateUI(null);
        }

        public event EventHandler MoreClick;
        private void buttonMoreOptions_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // The delegate is copied first, so a handler removed between the null check and the
            // call cannot cause a null invocation.
            EventHandler a = this.MoreClick;
            if (a != null)
            {
                a(this, EventArgs.Empty);
                // The click is marked handled only when a listener exists; otherwise the editor
                // handles the link itself.
                e.Handled = true;
            }
        }
        public void NotifyUnghost()
        {
            this.InheritCheckEdit.Checked = false;
        }
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            base.DoUpdateUI(information);
            // The base update runs first, then the spinner and its label are shown only while
            // autoplay is checked.
            this.durationPerImageSpinEdit.Visible = this.myLabelControl1.Visible = this.autoplayCheckEdit.Checked;
        }
        private void autoplayCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        /// <summary>
        /// Applies the visibility rule at load time, so the spinner starts hidden even if autoplay
        /// was never toggled.
        /// </summary>
        private void MoreInformationControl_Load(object sender, EventArgs e)
        {
            this.PerformUpdateUI(null);
        }


    }
}
