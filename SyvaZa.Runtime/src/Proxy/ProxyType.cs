/*
 * Proxy kinds, each described by a resource string; None has the value zero, so an unset ProxyType
 * holds None.
 */
using SyvaZa.Runtime.Helper;

namespace SyvaZa.Runtime.Proxy
{
    public enum ProxyType
    {
        [LocalizableDescription("Str_ProxyType_None")]
        None,

        [LocalizableDescription("Str_ProxyType_Socks4")]
        Socks4,

        [LocalizableDescription("Str_ProxyType_Socks4A")]
        Socks4A,

        [LocalizableDescription("Str_ProxyType_Socks5")]
        Socks5,

        [LocalizableDescription("Str_ProxyType_Http")]
        Http
    }
}
