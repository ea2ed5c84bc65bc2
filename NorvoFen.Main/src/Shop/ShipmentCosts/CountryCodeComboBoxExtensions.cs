/*
 * Lets a combo box list countries as (display name, two-letter code) tuples and select or read one
 * by that code; FillCountryCodes should run first, since the other methods cast or test items as
 * those tuples.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;

namespace NorvoFen.Main.Shop.ShipmentCosts
{
	internal static class CountryCodeComboBoxExtensions
	{
		public static void FillCountryCodes(this MyComboBoxEdit comboBox, bool allowEmpty)
		{
			comboBox.Properties.Items.Clear();

			if (allowEmpty)
			{
				comboBox.Properties.Items.Add(new EltaTor.Common.Collections.MyTuple<string, string>(string.Empty, string.Empty));
			}

			var cultures = GetCountriesByIso3166();

			// Items keep the display-name order from GetCountriesByIso3166, after the optional
			// empty entry.
			cultures.ForEach(ri => comboBox.Properties.Items.Add(new EltaTor.Common.Collections.MyTuple<string, string>(ri.DisplayName, ri.TwoLetterISORegionName)));
		}

		public static void SetSelectedCountry(this MyComboBoxEdit comboBox, string countryCode, int indexToSelectIfNotFound = -1)
		{
			if (!string.IsNullOrEmpty(countryCode))
			{
				foreach (var item in comboBox.Properties.Items)
				{
					var countryTuple = (EltaTor.Common.Collections.MyTuple<string, string>)item;

					// The first item matching via EqualsNoCase is selected; a null or empty code,
					// or no match, falls through to the fallback index.
					if (countryTuple.Item2.EqualsNoCase(countryCode))
					{
						comboBox.SelectedItem = countryTuple;
						return;
					}
				}
			}

			comboBox.SelectedIndex = indexToSelectIfNotFound;
		}

		public static string GetSelectedCountry(this MyComboBoxEdit comboBox)
		{
			var selectedItem = comboBox.SelectedItem as EltaTor.Common.Collections.MyTuple<string, string>;

			// Gives null when nothing is selected, and an empty string for the optional empty
			// entry.
			return selectedItem?.Item2;
		}

		private static List<RegionInfo> GetCountriesByIso3166()
		{
			var countries = new List<RegionInfo>();

			foreach (var culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
			{
				var country = new RegionInfo(culture.Name);

				// Several cultures share a region, e.g. en-US and es-US both give US, so only the
				// first region per Name is kept.
				if (countries.Count(p => p.Name == country.Name) == 0)
				{
					countries.Add(country);
				}
			}

			return countries.OrderBy(p => p.DisplayName).ToList();
		}
	}
}
