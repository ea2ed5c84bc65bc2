/*
 * Shows every shop country in a checkable drop-down and reports which ones the user has ticked.
 * Initialize stores the codes to disable, fills the list once through GetCountries from the cached
 * country table, and then ticks the enabled entries whose codes match the given selection. Each
 * item's value is a private Country object that carries the code, the display name and whether it
 * may be checked. GetSelectedCountries maps the ticked items back to codes, and edits in the box
 * are passed on to listeners through the Changed event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckedComboBoxEdit;
using NorvoFen.RuntimeBase.Collections;

namespace NorvoFen.Main.Shop.ShipmentCosts
{
	public class CountriesSelectControl : DevExpressXtraUserControlBase
	{
        #region Fields

        private MyCheckedComboBoxEdit countriesComboBox;

        private IContainer components = null;

        #endregion


        public CountriesSelectControl()
        {
            InitializeComponent();
        }


        #region Public

        public void Initialize(IEnumerable<string> selectedCountries, IEnumerable<string> disabledCountries)
        {
            // This must be set before ensureFilled, because GetCountries reads it while building
            // the items. A null argument becomes an empty list, so no country is disabled.
            _disabledCountries = disabledCountries?.ToList() ?? new List<string>();

            ensureFilled();

            var checkedCountries = selectedCountries?.ToList();

            // A null selection leaves all check states as they are. A non-null selection only adds
            // checks and never clears existing ones, and disabled countries are skipped even when
            // they are listed.
            if (checkedCountries != null)
            {
                var checkedItems = new List<CheckedListBoxItem>();

                foreach (CheckedListBoxItem item in countriesComboBox.Properties.Items)
                {
                    var country = (Country) item.Value;
                    if (country.IsEnabled &&
                        checkedCountries.Any(i => i.EqualsNoCase(country.CountryCode)))
                    {
                        checkedItems.Add(item);
                    }
                }

                checkedItems.ForEach(i => i.CheckState = System.Windows.Forms.CheckState.Checked);
            }
        }

        #region class Country

        private sealed class Country
        {
            public string CountryCode { get; set; }
            public string Name { get; set; }
            public bool IsEnabled { get; set; }


            public override string ToString()
            {
                // Supplies the text shown for the item; a disabled country gets a fixed suffix
                // after its name.
                return IsEnabled
                           ? Name
                           : Name + " (bereits verwendet)";
            }
        }

        #endregion

        private void ensureFilled()
        {
            // Items are built only while the list is empty, so on a later Initialize the enabled
            // flags from the first fill stay in place.
            if (countriesComboBox.Properties.Items.Count <= 0)
            {
                countriesComboBox.Properties.Items.AddRange(GetCountries().Cast<object>().ToArray());

                foreach (CheckedListBoxItem item in countriesComboBox.Properties.Items)
                {
                    var country = (Country)item.Value;
                    // Copies the flag onto the list item so that disabled countries cannot be
                    // ticked in the drop-down.
                    item.Enabled = country.IsEnabled;
                }
            }
        }


        public int GetSelectedCount()
        {
            return countriesComboBox.GetCheckedItemCount();
        }


        public List<string> GetSelectedCountries()
        {
            var result = new List<string>();

            foreach (CheckedListBoxItem item in countriesComboBox.GetCheckedItems())
            {
                var country = (Country)item.Value;
                result.Add(country.CountryCode);
            }

            return result;
        }

        #endregion


        #region Events

        private void countriesComboBox_EditValueChanged(object sender, EventArgs e)
        {
            notifyChanged();
        }


        private void notifyChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }


        public event EventHandler Changed;

        private IEnumerable<string> _disabledCountries;

        #endregion


        #region Helpers

        private IEnumerable<Country> GetCountries()
        {
            var disabledCountries = _disabledCountries ?? new List<string>();

            var result = CountriesController.GetAllCountries()
                .Select(g => new Country
                {
                    CountryCode = g.CountryCode, 
                    Name = g.Name,
                    IsEnabled = disabledCountries.None(d => d.EqualsNoCase(g.CountryCode))
                })
                .OrderBy(c => c.Name);

            return result;
        }

        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        private void InitializeComponent()
        {
            countriesComboBox = new MyCheckedComboBoxEdit();
            ((ISupportInitialize)countriesComboBox.Properties).BeginInit();
            SuspendLayout();
            // 
            // countriesComboBox
            // 
            countriesComboBox.Dock = DockStyle.Top;
            countriesComboBox.Location = new Point(0, 0);
            countriesComboBox.Name = "countriesComboBox";
            countriesComboBox.Properties.AllowFocused = false;
            countriesComboBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            countriesComboBox.Properties.Appearance.Options.UseFont = true;
            countriesComboBox.Properties.AutoHeight = false;
            countriesComboBox.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            countriesComboBox.Properties.DropDownRows = 20;
            countriesComboBox.Properties.IncrementalSearch = true;
            countriesComboBox.Size = new Size(247, 30);
            countriesComboBox.TabIndex = 0;
            countriesComboBox.EditValueChanged += new EventHandler(countriesComboBox_EditValueChanged);
            // 
            // CountriesSelectControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(countriesComboBox);
            MaximumSize = new Size(10000, 30);
            MinimumSize = new Size(100, 30);
            Name = "CountriesSelectControl";
            Size = new Size(247, 30);
            ((ISupportInitialize)countriesComboBox.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
