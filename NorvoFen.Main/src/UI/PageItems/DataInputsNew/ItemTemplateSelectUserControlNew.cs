/*
 * Shows the item template names available for one WebArticle in a read-only drop-down and exposes
 * the chosen name as a generic control value. The list is filled lazily by checkFilled, which the
 * constructor, InitiallyFillLists and both accessors of itemTemplateName call, so reading or
 * writing the value first makes sure the list exists. ControlValue maps onto itemTemplateName, and
 * names are matched without regard to case. Selection and text changes raise ValueChanged and
 * refresh the UI.
 */
using System;
using System.ComponentModel;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.UI.PageItems.DataInputsNew
{
    public partial class ItemTemplateSelectUserControlNew :
        DevExpressXtraUserControlBase,
        Zeta.EnterpriseLibrary.Windows.Common.IGetSetValue,
        IModifyAware
    {
        #region Constructor

        public ItemTemplateSelectUserControlNew(WebArticle pageItem)
        {
            InitializeComponent();

            _pageItem = pageItem;

            // _pageItem is assigned before this call because checkFilled passes it to the template
            // query.
            checkFilled();
        }

        #endregion

        /// <summary>
        ///     Initial fill (such as list-filling) after all details
        ///     (such as WebDataObject) are set.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            checkFilled();
        }

        private void checkFilled()
        {
            // The refill runs on the first call and again whenever the list is empty, so a page
            // item with no templates is queried anew on every value read or write.
            if ((!_everFilled) || (extendedComboBox1.Properties.Items.Count <= 0))
            {
                _everFilled = true;

                extendedComboBox1.Properties.Items.Clear();

                string[] names =
                    MainHost.Current.WebProject.TemplateProjectsManager.
                        GetIntersectItemTemplatesNames(_pageItem);
                if ((names != null) && (names.Length > 0))
                {
                    foreach (string name in names)
                    {
                        extendedComboBox1.Properties.Items.Add(name);
                    }
                }
                // A fresh fill resets the modified flag.
                _isModified = false;
            }
            // if EverFilled
        } // checkFilled


        private string itemTemplateName
        {
            get
            {
                checkFilled();
                // Returns null when nothing is selected.
                return extendedComboBox1.SelectedItem as string;
            }
            set
            {
                checkFilled();
                // Matching ignores case and selects the list's own spelling, so "header" selects
                // an item stored as "Header". A null, empty or unmatched name clears the
                // selection.
                if (!string.IsNullOrEmpty(value))
                {
                    foreach (string templateName in extendedComboBox1.Properties.Items)
                    {
                        if (string.Compare(value, templateName, true) == 0)
                        {
                            extendedComboBox1.SelectedItem = templateName;
                            return;
                            // from method
                        }
                    }
                    // foreach
                }
                // if
                extendedComboBox1.SelectedIndex = -1;
            }
        } // itemTemplateName

        #region IGetSetValue Members

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public object ControlValue
        {
            get { return itemTemplateName; }
            // A value that is not a string becomes null, which clears the selection.
            set { itemTemplateName = value as string; }
        }

        #endregion

        #region IModifyAware Members

        public bool IsModified
        {
            get { return _isModified; }
            set { _isModified = value; }
        }

        #endregion

        #region FireWhateverValueChanged-Event

        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(EventArgs args)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, args);
            }

            PerformUpdateUI();
        } // OnValueChanged

        #endregion

        private void extendedComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnValueChanged(EventArgs.Empty);
            PerformUpdateUI();
        }

        private void extendedComboBox1_TextUpdate(object sender, EventArgs e)
        {
            OnValueChanged(EventArgs.Empty);
            PerformUpdateUI();
        }

        private void ItemTemplateSelectUserControl_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so the UI refresh runs only at run time.
            if (!DesignMode)
            {
                PerformUpdateUI();
            }
        }

        #region Fields

        private bool _everFilled;
        private bool _isModified;
        /// <summary>
        /// The article whose intersecting template names fill the list; it is set once, at
        /// construction.
        /// </summary>
        private readonly WebArticle _pageItem;

        #endregion
    }
}
