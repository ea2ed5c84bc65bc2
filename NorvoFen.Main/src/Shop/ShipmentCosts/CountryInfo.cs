/*
 * Plain data holder for one country: its code, display name and sort position.
 */
namespace NorvoFen.Main.Shop.ShipmentCosts
{
    public sealed class CountryInfo
    {
        public string CountryCode { get; set; }
        public string Name { get; set; }
        public int OrderPosition { get; set; }
    }
}
