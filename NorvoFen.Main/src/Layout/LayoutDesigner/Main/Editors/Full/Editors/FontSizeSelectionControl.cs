/*
 * Edits a font size as a number plus a unit suffix, exposed as one string through Value. The
 * getter joins the spin edit's number and the combo box text; the setter splits an incoming string
 * by matching the combo box's unit items as suffixes.
 */
using System;
using EltaTor.Common;
using System.Globalization;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.Full.Editors
{
    public partial class FontSizeSelectionControl : DevExpressXtraUserControlBase
    {
        public FontSizeSelectionControl()
        {
            InitializeComponent();
        }


        public string Value
        {
            // Invariant culture keeps the decimal separator a dot, so 12 with "pt" gives "12pt";
            // an empty unit leaves just the number.
            get { return String.Format( CultureInfo.InvariantCulture, "{0}{1}", valueControl.Value, unitComboBox.Text ); }
            set
            {
                // Null or empty input resets the number to the spin edit's minimum and clears the
                // unit.
                if( String.IsNullOrEmpty( value ) )
                {
                    valueControl.Value = valueControl.Properties.MinValue;
                    unitComboBox.Text = null;
                }
                else
                {
                    // The first item in list order that ends the string wins; "16px" parses "16"
                    // and selects "px".
                    foreach( string unit in unitComboBox.Properties.Items )
                    {
                        if( value.EndsWith( unit ) )
                        {
                            valueControl.Value = ConvertHelper.ToDecimal( value.Substring( 0, value.Length - unit.Length ), CultureInfo.InvariantCulture, NumberStyles.Number | NumberStyles.AllowExponent );
                            unitComboBox.Text = unit;
                            return;
                        }
                    }
                    // With no unit suffix, the whole string is parsed as the number and the unit
                    // is cleared.
                    valueControl.Value = ConvertHelper.ToDecimal( value, CultureInfo.InvariantCulture, NumberStyles.Number | NumberStyles.AllowExponent );
                    unitComboBox.Text = null;
                }
            }
        }
    }
}
