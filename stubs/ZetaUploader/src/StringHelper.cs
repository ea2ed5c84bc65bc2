// Stand-in for ZetaUploader.ClientLib: the e-mail address check the client applies to
// receiver and sender addresses.
namespace ZetaUploader.ClientLib
{
    using System.Text.RegularExpressions;

    public static class StringHelper
    {
        // One "@", a local part and a domain with at least one dot, no spaces:
        // "a.b@example.org" passes, "a@b", "a b@c.de" and "@c.de" do not.
        private static readonly Regex _address = new Regex(
            @"^[^@\s]+@[^@\s]+\.[^@\s.]+$",
            RegexOptions.CultureInvariant);

        public static bool IsValidEMailAddress(string text)
        {
            return !string.IsNullOrWhiteSpace(text) && _address.IsMatch(text.Trim());
        }
    }
}
