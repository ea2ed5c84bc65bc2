using System;
using Microsoft.Win32;
using System.Security.AccessControl;

namespace NorvoFen.Main.Html.Advanced {

    public static class BrowserFeatures {

        public static void SetWebBrowserFeatures() {
        }

        static uint getBrowserEmulationMode() {
            int browserVersion = 7;
            using (var ieKey = Registry.LocalMachine.OpenSubKey(
                @"SOFTWARE\Microsoft\Internet Explorer",
                RegistryKeyPermissionCheck.ReadSubTree,
                RegistryRights.QueryValues)) {
                if (ieKey != null) {
                    var version = ieKey.GetValue("svcVersion");
                    if (null == version) {
                        version = ieKey.GetValue("Version");
                        if (null == version) {
                            throw new ApplicationException(
                                "Microsoft Internet Explorer is required!");
                        }
                    }
                    int.TryParse(
                        version.ToString().Split('.')[0],
                        out browserVersion);
                }
            }

            uint mode = 11000; // Internet Explorer 11. Webpages containing standards-based !DOCTYPE directives are displayed in IE11 Standards mode.             
            switch (browserVersion) {
                case 7:
                    mode = 7000; // Webpages containing standards-based !DOCTYPE directives are displayed in IE7 Standards mode. 
                    break;
                case 8:
                    mode = 8000; // Webpages containing standards-based !DOCTYPE directives are displayed in IE8 mode.
                    break;
                case 9:
                    mode = 9000; // Internet Explorer 9. Webpages containing standards-based !DOCTYPE directives are displayed in IE9 mode.                    
                    break;
                case 10:
                    mode = 10000; // Internet Explorer 10.
                    break;
            }
            return mode;
        }
    }
}
