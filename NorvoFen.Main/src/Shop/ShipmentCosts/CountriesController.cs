/*
 * Loads the shop's country list once from a read-only SQLite file in the shop content folder and
 * keeps it in a static array for the rest of the process. GetAllCountries returns the cached array
 * and builds it on the first call. doGetAllCountries queries codes, order positions and names,
 * then trims, deduplicates and sorts them into CountryInfo objects.
 */
using System.Linq;
using MoreLinq;
using SQLite;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;

namespace NorvoFen.Main.Shop.ShipmentCosts
{
	public static class CountriesController
	{
	    private static CountryInfo[] _cache;

	    public static CountryInfo[] GetAllCountries()
	    {
	        // Every caller gets the same array instance. Nothing else assigns the field, so
	        // changes to the database file after the first call are not seen.
	        return _cache ?? (_cache = doGetAllCountries());
	    }


	    private static CountryInfo[] doGetAllCountries()
	    {
	        var file = MainHost.Instance.FolderStorageManager.ShopFilesFolder.CombineFile("Content", "shop-countries.db");

	        using (var db = new SQLiteConnection(file.FullName, SQLiteOpenFlags.ReadOnly | SQLiteOpenFlags.FullMutex, storeDateTimeAsTicks: true))
	        {
	            var countries = db.Query<ShopCountry>(
	                @"SELECT 
				[Countries].[CountryCode] AS [CountryCode], 
				[Countries].[OrderPosition] AS [OrderPosition], 
				[CountryLanguages].[Name] AS [Name]
            FROM [Countries] LEFT JOIN [CountryLanguages]
				ON [CountryLanguages].[CountryId] = [Countries].[Id]
            WHERE [CountryLanguages].[LanguageCode]='de' 
				AND [Countries].[CountryCode] IS NOT NULL
				AND [Countries].[CountryCode] <> ''
				AND [Countries].[CountryCode] <> ' '
			ORDER BY [CountryLanguages].[OrderPosition], [CountryLanguages].[Name]");

	            var result = countries
                    .Where(c => !string.IsNullOrWhiteSpace(c.CountryCode))
                    .Select(c => new CountryInfo
                    {
                        CountryCode = (c.CountryCode ?? string.Empty).Trim(),
                        Name = (c.Name ?? string.Empty).Trim(),
                        OrderPosition = c.OrderPosition
                    })
                    .Where(c => !string.IsNullOrWhiteSpace(c.CountryCode))
                    .DistinctBy(c => c.CountryCode.ToLowerInvariant())
                    .OrderBy(c => c.OrderPosition)
                    .ThenBy(c => c.Name)
                    .ToArray();

	            return result;
	        }
	    }


        #region class ShopCountry

        private sealed class ShopCountry
        {
            public string CountryCode { get; set; }
            public string Name { get; set; }
            public int OrderPosition { get; set; }
        }

        #endregion
    }
}
