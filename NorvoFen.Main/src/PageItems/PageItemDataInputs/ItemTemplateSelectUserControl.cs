/*
 * A drop-down control for choosing the item template name of a WebArticle. Its list is filled by
 * checkFilled from the host project's template projects manager. checkFilled is called from the
 * constructor, from InitiallyFillLists, and on every read or write of the selected name, so an
 * empty list is queried again on each access. ControlValue reads and writes the selected string
 * and matches it case-insensitively. A change of selection or text raises ValueChanged and then
 * runs PerformUpdateUI, and each refill resets IsModified to false.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using EltaTor.WinForms.Common;

using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeGui.MiscControls;

using SolsaRel.Skinning.CustomButtonEdit;
using SolsaRel.Skinning.CustomTextEdit.Normal;

namespace NorvoFen.Main.PageItems.PageItemDataInputs
{
    /// <summary>
    /// This item lets the user select the item template of a page item
    /// </summary>
    [Designer(typeof(SolsaRel.Skinning.CustomTextEdit.MyButtonCustomerDesigner))]
    public partial class ItemTemplateSelectUserControl : 
        SolsaRel.Skinning.CustomUserControl.DevExpressXtraUserControlBase,
        IGetSetValue,
        IModifyAware
    {
        #region fields

        /// <summary>
        /// the item object holding table data
        /// </summary>
        private readonly WebArticle _pageItem;

        /// <summary>
        /// Flag: Initially the combobox is not filled
        /// </summary>
        private bool _everFilled = false;

        /// <summary>
        /// field for the <see cref="IsModified"/>
        /// </summary>
        private bool _isModified;

        #endregion fields


        //*********************************************************************
        #region Properties

        /// <summary>
        /// Default margin, same as for text edits
        /// </summary>
        protected override Padding DefaultMargin
        {
            get
            {
                return MyTextEdit.DefMargin;
            }
        }

        #endregion Properties


        //*********************************************************************
        #region Constructors

        public ItemTemplateSelectUserControl(WebArticle pageItem)
            :base()
        {
            this.InitializeComponent();
            this._pageItem = pageItem;
            // _pageItem must be assigned before this call, because checkFilled passes it to the
            // template lookup.
            checkFilled();
        }

        #endregion Constructors



        //*********************************************************************
        #region Methods

        #region ISizeableControl

        /// <summary>
        /// Max
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override Size MaximumSize
        {
            get
            {
                // The height always comes from the inner combo box. The setter only stores into
                // base, so the designer's 2048-pixel limit never shows up here; the getter reports
                // a width of 4096.
                return new Size(4096, this.extendedComboBox1.Height);
            }
            set
            {
                base.MaximumSize = value;
            }
        }

        /// <summary>
        /// Min
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override Size MinimumSize
        {
            get
            {
                // Like MaximumSize, the getter ignores what was set, so the designer's 100x30
                // minimum reads back as 30 by the combo box height.
                return new Size(30, this.extendedComboBox1.Height);   // do not autosize!
            }
            set
            {
                base.MinimumSize = value;
            }
        }

        #endregion ISizeableControl


        /// <summary>
        /// The selected item template name
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        string itemTemplateName
        {
            get
            {
                // Refills first, so an empty list gets another lookup. The result is null when
                // nothing is selected.
                this.checkFilled();
                return this.extendedComboBox1.SelectedItem as string;
            }
            set
            {
                this.checkFilled();
                // A null or empty value skips the search and falls through to clearing the
                // selection.
                if (!string.IsNullOrEmpty(value))
                {
                    foreach (var xx in this.extendedComboBox1.Properties.Items)
                    {
                        // The match is ordinal and ignores case, so "Default" selects a stored
                        // "DEFAULT". If entries differ only in case, the first one in list order
                        // wins.
                        if (string.Compare(value, xx as string, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            this.extendedComboBox1.SelectedItem = xx;
                            return;
                        }
                    }
                }
                // Reached when nothing matched. Index -1 clears the selection, which can raise
                // SelectedIndexChanged and so ValueChanged.
                this.extendedComboBox1.SelectedIndex = -1;
            }
        }


        #region IGetSetValue Members

        /// <summary>
        /// IGetSetValue.ControlValue Interface method
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public object ControlValue
        {
            get
            {
                return this.itemTemplateName;
            }
            set
            {
                // A non-string value becomes null through the as cast, so it clears the selection
                // rather than throwing.
                this.itemTemplateName = value as string;
            }
        }

        #endregion




        #region IModifyAware Members
        
        /// <summary>
        /// IModifyAware.IsModified member.
        /// </summary>
        public bool IsModified 
        { 
            get 
            {
                return this._isModified;
            }
            set
            {
                this._isModified = value;
            }
        }

        #endregion

        #region IPerformViewerUpdateUI Members

        /// <summary>
        /// <see cref="WinFormsUserControl.InitiallyFillLists"/>
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            this.checkFilled();
        }

        #endregion



        private void checkFilled()
        {
            // The list is filled on the first call and again whenever it is empty. A lookup that
            // returned nothing is therefore retried on every later call until it yields names.
            if (!this._everFilled || this.extendedComboBox1.Properties.Items.Count <= 0)
            {
                this._everFilled = true;
                this.extendedComboBox1.Properties.Items.Clear();
                var xx = MainHost.Current.WebProject.TemplateProjectsManager.GetIntersectItemTemplatesNames(MainHost.Current.WebProject, _pageItem);
                // A null or empty result leaves the list empty, which makes the next checkFilled
                // query again.
                if (xx != null && xx.Length > 0)
                {
                    foreach (var item in xx)
                    {
                        this.extendedComboBox1.Properties.Items.Add(item);
                    }
                }
                // After a refill the list and selection are new, so any earlier modified state no
                // longer applies.
                this._isModified = false;
            }
        }

        #endregion Methods


        #region events

        /// <summary>
        /// Raised when the selected value changes
        /// </summary>
        public event EventHandler ValueChanged = null;

        /// <summary>
        /// Subscribers are notified first, and only then do the dependent UI updates run.
        /// </summary>
        protected virtual void OnValueChanged(EventArgs args)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, args);
            }

            // process anything using ReceiveValue values
            this.PerformUpdateUI(null);
        }

        private void extendedComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // OnValueChanged already calls PerformUpdateUI, so a selection change runs it twice.
            OnValueChanged(EventArgs.Empty);
            this.PerformUpdateUI(null);
        }

        private void extendedComboBox1_TextUpdate(object sender, EventArgs e)
        {
            // The text editor is disabled, so the text changes only when the selection does. One
            // pick can therefore raise ValueChanged through both this handler and the index
            // handler.
            OnValueChanged(EventArgs.Empty);
            this.PerformUpdateUI(null);
        }

        private void ItemTemplateSelectUserControl_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {   // cannot use DesignMode in constructor
                this.PerformUpdateUI(null);
            }
        }

        #endregion
    }
}
