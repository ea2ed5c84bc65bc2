/*
 * Joins a numeric spin editor and a unit combo box into one CSS length string. FillCssUnits fills
 * the unit list, and SetValue later splits an incoming string by matching its end against exactly
 * those list items, so the list must be filled before SetValue runs. GetValue joins the two
 * controls back into one string, and BindEnsureUnitHandler keeps a non-zero number from staying
 * without a unit.
 */
using System;
using System.Globalization;
using System.Linq;
using DevExpress.XtraEditors;
using EltaTor.Common;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Padding4
{
  public static class CssComboBoxUnitHelper
  {
    #region Public Methods

    /// <summary>
    /// Clears the list before adding, so repeated calls do not pile up entries. The order is the
    /// optional blank entry, then the allowed units ("px" and "em" only when shown), then the
    /// optional "auto". A null combo box is ignored.
    /// </summary>
    public static void FillCssUnits(MyComboBoxEdit comboBox, bool emptyToo = true, bool autoToo = false, bool showPixels = true, bool showEm = true)
    {
      if(comboBox != null)
      {
        comboBox.Properties.Items.Clear();

        if(emptyToo)
        {
          comboBox.Properties.Items.Add("");
        }

        comboBox.Properties.Items.AddRange(CssUnitHelper.AllowedCssUnits
                                             .Where(x => (showPixels || x != "px") && (showEm || x != "em"))
                                             .Select(x => (object)x).ToArray());

        if(autoToo)
        {
          comboBox.Properties.Items.Add("auto");
        }
      }
    }

    public static void BindEnsureUnitHandler(MySpinEdit valueControl, MyComboBoxEdit unitControl)
    {
      valueControl.EditValueChanged += (_, __) =>
                                       {
                                         var value = valueControl.Value;

                                         // A zero number may stay unitless, so the default unit is
                                         // only chosen for non-zero values whose unit box is blank
                                         // or whitespace.
                                         if(value != 0m)
                                         {
                                           var unit = unitControl.Text?.Trim();

                                           if(string.IsNullOrEmpty(unit))
                                           {
                                             unitControl.SelectedItem = CssUnitHelper.DefaultUnit;
                                           }
                                         }
                                       };
    }

    public static string GetValue(MySpinEdit valueControl,
                                  MyComboBoxEdit unitControl)
    {
      // Invariant culture keeps the decimal separator a dot: 1.5 with unit "em" gives "1.5em", and
      // an empty unit yields just the number.
      return string.Format(CultureInfo.InvariantCulture, "{0}{1}", valueControl.Value, unitControl.Text);
    }

    public static void SetValue(MySpinEdit valueControl,
                                MyComboBoxEdit unitControl,
                                string value)
    {
      if(string.IsNullOrEmpty(value))
      {
        valueControl.Value = valueControl.Properties.MinValue;
        unitControl.Text = null;
      }
      else
      {
        // Descending order tries "rem" before "em", because "r" sorts after "e", so "2rem" is not
        // split into "2r" plus "em".
        var cssUnits = unitControl.Properties.Items.Cast<string>().OrderByDescending(i => i).ToList();

        foreach(var cssUnit in cssUnits)
        {
          if(!string.IsNullOrEmpty(cssUnit) && value.EndsWith(cssUnit))
          {
            valueControl.Value = ConvertHelper.ToDecimal(value.Substring(0,
                                                                         value.Length - cssUnit.Length),
                                                         CultureInfo.InvariantCulture,
                                                         NumberStyles.Float | NumberStyles.AllowTrailingSign | NumberStyles.AllowThousands);
            unitControl.Text = cssUnit;
            return;
          }
        }

        // No list item matched the end of the string, so the whole text is read as a number. "12"
        // becomes 12 with the default unit, while "0" becomes 0 with no unit selected.
        valueControl.Value = ConvertHelper.ToDecimal(value,
                                                     CultureInfo.InvariantCulture,
                                                     NumberStyles.Float | NumberStyles.AllowTrailingSign | NumberStyles.AllowThousands);
        unitControl.SelectedItem = valueControl.Value == 0m ? null : CssUnitHelper.DefaultUnit;
      }
    }

    #endregion Public Methods
  }
}
