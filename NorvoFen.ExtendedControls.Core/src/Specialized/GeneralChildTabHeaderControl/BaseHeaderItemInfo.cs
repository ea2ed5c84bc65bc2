/*
 * One tab of a child tab header: its caption and a tag for the caller's own data.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl
{
    public class BaseHeaderItemInfo
    {
        public object? Tag { get; set; }

        public string Title { get; set; }
    }
}
