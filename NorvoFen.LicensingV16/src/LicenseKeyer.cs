using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Configuration;
using System.Security.Cryptography;
using System.Threading;

namespace NorvoFen.LicensingV16
{
    public sealed class LicenseKeyer
    {
        private readonly char[] _alphabet;
        private readonly System.Collections.Hashtable _configValues;

        #region Structs
        public struct KeyConfiguration
        {
            public string Configuration { get; set; }
            public bool IsActivationRequired { get; set; }
            public string KeyPrefix { get; set; }
        }
        #endregion

        #region System Functions
        /// <summary>
		/// Get serial number of drive
		/// </summary>
		/// <param name="drive">Drive letter</param>
		/// <returns>Serial number</returns>
        private static int getVolumeSerial(string drive)
        {
            var alternative = ConfigurationManager.AppSettings["alternativeVolumeSerial"];
            if (!string.IsNullOrEmpty(alternative))
            {
                int result;
                if (int.TryParse(alternative, out result))
                {
                    return result;
                }
            }
            if (drive == UnixRoot)
            {
                return getUnixMachineSerial();
            }
            var vsn = 0;
	        uint maxcl = 0;
	        uint sysflags = 0;
	        var volname = new StringBuilder(300);
	        var sysname = new StringBuilder(300);
	        GetVolumeInformation(drive + ":\\", volname, volname.Capacity, out vsn, out maxcl, out sysflags, sysname, sysname.Capacity);
	        return vsn;
        }

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool GetVolumeInformation(string rootPathName,
                                                        StringBuilder volumeNameBuffer,
                                                        int volumeNameSize,
                                                        out int volumeSerialNumber,
                                                        out uint maximumComponentLength,
                                                        out uint fileSystemFlags,
                                                        StringBuilder fileSystemNameBuffer,
                                                        int nFileSystemNameSize);

        [DllImport("kernel32.dll")]
        private static extern bool GetDiskFreeSpaceEx(string lpDirectoryName,
                                                      out ulong lpFreeBytesAvailable,
                                                      out ulong lpTotalNumberOfBytes,
                                                      out ulong lpTotalNumberOfFreeBytes);
        /// <summary>
        /// Get disk size
        /// </summary>
        /// <returns>Disk size</returns>
        private static ulong getDiskSize()
        {
            ulong FreeBytesAvailable;
            ulong dSpace;
            ulong TotalNumberOfFreeBytes;

            if (systemDrive == UnixRoot)
            {
                return (ulong)new DriveInfo(UnixRoot).TotalSize;
            }
            GetDiskFreeSpaceEx(systemDrive + ":\\", out FreeBytesAvailable, out dSpace, out TotalNumberOfFreeBytes);

            return dSpace;
        }

        private const string UnixRoot = "/";

        /// <summary>
        /// The system drive letter; under mono on Unix, where there is no kernel32 and no system
        /// directory, the root file system.
        /// </summary>
        private static string systemDrive => Environment.OSVersion.Platform == PlatformID.Unix ? UnixRoot : Environment.SystemDirectory.Substring(0, 1);

        /// <summary>
        /// Stands for the volume serial on Unix: the first 32 bits of the system's machine id, or 0
        /// (as a failed GetVolumeInformation leaves it) where there is none.
        /// </summary>
        private static int getUnixMachineSerial()
        {
            foreach (var path in new[] {"/etc/machine-id", "/var/lib/dbus/machine-id"})
            {
                uint serial;
                if (File.Exists(path) && uint.TryParse(safeSubstring(File.ReadAllText(path).Trim(), 0, 8), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out serial))
                {
                    return unchecked((int)serial);
                }
            }
            return 0;
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Safely extracts the different parts of a license key.
        /// </summary>
        /// <param name="s">string to parse</param>
        /// <param name="start"></param>
        /// <param name="length">length to extract. if 0, equals to s.length - start</param>
        /// <returns>the extracted section of the string.</returns>
        private static string safeSubstring(string s, int start, int length)
        {
            if (length == 0) length = s.Length - start;
            if (length < 0) length = 0;
            if (start > s.Length) return "";
            if (start < 0) start = 0;

            return start + length > s.Length ? s.Substring(start) : s.Substring(start, length);
        }
        private static string getHashValue(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return "5CACAD0D1C88626D74B30C1ADC2951E8";
            }
            var md5 = new MD5CryptoServiceProvider();
            byte[] originalBytes = Encoding.Default.GetBytes(s);
            var hashedBytes = md5.ComputeHash(originalBytes);
            return BitConverter.ToString(hashedBytes).Replace("-", string.Empty).ToUpperInvariant();
        }
        private static string separateText(string s, int numChars, string separator)
        {
            var o = string.Empty;
            var count = 0;

            foreach (var t in s)
            {
                if (count != 0 && count % numChars == 0)
                    o += separator;

                o += t.ToString();
                count++;
            }
            return o;
        }
        private static string intToBin(int number, int numBits)
        {
            var s = new char[numBits];
            var b = numBits - 1;
            for (int i = 0; i < numBits; i++)
            {
                s[b] = ((number & (1 << i)) != 0) ? '1' : '0';
                b--;
            }
            return new string(s);
        }
        private static int binToInt(string s)
        {
            return Convert.ToInt32(s, 2);
        }
        private char bin5ToB36(string w5)
        {
            int dec = Convert.ToInt16(w5, 2);
            return _alphabet[dec];
        }
        private string b36ToBin5(char ch)
        {
            var s = new string(_alphabet);
            return (Convert.ToString(s.IndexOf(ch), 2)).PadLeft(5, '0');
        }
        private string intToB36(int dec, int width)
        {
            string s = string.Empty;
            do
            {
                s = new string(_alphabet[(dec % 36)], 1) + s;
                dec = dec / 36;
            } while (dec != 0);
            s = s.PadLeft(width, _alphabet[0]);
            return s;
        }
        #endregion

        #region Secret Hash Function
        /// <summary>
        /// Hashes a string and encodes the hash with the key alphabet.
        /// </summary>
        /// <param name="s">string to hash</param>
        /// <return>hashed string</return>
        private string getHash(string s)
        {
            return EncodeText(getHashValue(s));
        }
        #endregion

        /// <summary>
        /// Parses the configuration values from the configuration string.
        /// Each entry within the license key configuration is on its own line.
        /// {key}:{value} - Everything before the first colon is used as the config value key.
        /// Everything after it is used as the config value value.
        /// </summary>
        private void parseConfiguration()
        {
            var cfg = GetConfiguration();

            const char c = (char)10;
            // DecodeText ends lines with Environment.NewLine, "\n" alone off Windows: turn it back into the (char)13 split on below.
            var stringToParse = cfg.Replace(Environment.NewLine, ((char)13).ToString(CultureInfo.InvariantCulture)).Replace(c.ToString(CultureInfo.InvariantCulture), string.Empty);
            _configValues.Clear();
            foreach (var p in stringToParse.Split((char)13))
            {
                string key;
                string value;

                var colonIndex = p.IndexOf(':');
                if (colonIndex > 0)
                {
                    key = p.Substring(0, colonIndex);
                    value = p.Substring(colonIndex + 1);
                }
                else
                {
                    key = p;
                    value = string.Empty;
                }
                _configValues.Add(key, value);
            }
        }

        public LicenseKeyer()
        {
            _alphabet = new char[36];
            for (var i = 0; i < 26; i++)
                _alphabet[i] = Convert.ToChar(i + Convert.ToInt16('A'));

            for (var i = 0; i < 10; i++)
                _alphabet[i + 26] = Convert.ToChar(i + Convert.ToInt16('0'));

            _configValues = new System.Collections.Hashtable();
        }

        public void SetAlphabet(string alphabet)
        {
            if (alphabet.Length != 36)
                throw new Exception(Properties.Resources.LicenseKeyer_SetAlphabet_Alphabet__Invalid_length__must_be_36_);
            var validityCheckMap = new System.Collections.Hashtable();
            for (var i = 0; i < 36; i++)
            {
                _alphabet[i] = alphabet[i];
                var currentLetter = alphabet[i].ToString(CultureInfo.InvariantCulture);
                validityCheckMap[currentLetter] = Convert.ToString(Convert.ToInt16(validityCheckMap[currentLetter]) + 1);
                if (Convert.ToInt16(validityCheckMap[currentLetter]) > 1)
                    throw new Exception(string.Format(Properties.Resources.LicenseKeyer_SetAlphabet_Alphabet__Duplicate_character___0___, alphabet[i]));
            }
        }

        /// <summary>
        /// Converts characters into 7-bit binary representations and
        /// encodes every 5 bits as one character of the alphabet.
        /// </summary>
        /// <param name="s">string to encode</param>
        /// <returns>encoded string</returns>
        public string EncodeText(string s)
        {
            var a = s.Replace(((char)10).ToString(CultureInfo.InvariantCulture), string.Empty).Aggregate(string.Empty, (current, t) => current + intToBin(Convert.ToByte(t), 7));

            var o = string.Empty;

            while (a.Length > 0)
            {
                var w5 = safeSubstring(a, 0, 5);
                w5 = w5.PadRight(5, '0');
                var base36char = bin5ToB36(w5);
                o += base36char.ToString();
                a = safeSubstring(a, 5, 0);
            }
            return o;
        }

        /// <summary>
        /// Converts encoded binary representations to characters.
        /// </summary>
        /// <param name="s">string to reverse</param>
        /// <returns>decoded string</returns>
        public string DecodeText(string s)
        {
            var a = s.Aggregate(string.Empty, (current, t) => current + b36ToBin5(t));

            var o = string.Empty;

            while (a.Length > 0)
            {
                var w7 = safeSubstring(a, 0, 7);
                w7 = w7.PadRight(7, '0');
                var ch = Convert.ToChar(binToInt(w7));
                o += ch.ToString();
                a = safeSubstring(a, 7, 0);
            }
            o = o.Replace(((char)13).ToString(CultureInfo.InvariantCulture), Environment.NewLine);
            return o;
        }

        /// <summary>
        /// Create activation key based on the configuration
        /// </summary>
        /// <param name="data">Configuration data</param>
        /// <returns>Activation key</returns>
        public string CreateKey(KeyConfiguration data)
        {
            var key = data.KeyPrefix + "-";

            var calcCode = intToB36(36 * 36 * 36, 3);
            var rand = new char[5];

            var rnd = new Random();
            for (var i = 0; i < 5; i++)
            {
                rand[i] = Convert.ToChar(Convert.ToString(rnd.Next(2)));
            }

            if (data.IsActivationRequired)
                rand[4] = '1';
            else
                rand[4] = '0';

            calcCode += bin5ToB36(new string(rand)).ToString();

            var configString = data.Configuration.Replace("<time>", DateTime.Now.ToString("HHmmssfff"));
            configString = configString.Replace("<date>", DateTime.Today.ToString("yyyyMMdd"));

            configString = configString.Replace("<rand>", DateTime.Now.ToString("fffssmmHHddMMyy"));

            configString = configString.Replace("<guid>", Guid.NewGuid().ToString("N"));
            calcCode += EncodeText(configString);

            key += separateText(calcCode, 4, "-");
            key += getHash(key.Replace('-', '*')).Substring(4, 4);

            Thread.Sleep(15);
            return key;
        }

        /// <summary>
        /// Set current key without any validation.
        /// </summary>
        private string _key;
        public void SetKey(string key)
        {
            _key = key;
            if (!string.IsNullOrEmpty(key))
            {
                parseConfiguration();
            }
        }

        /// <summary>
        /// Determines whether the specified key is correct
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool IsKeyValid(string key)
        {
            if (string.IsNullOrEmpty(key)) return false;

            if (!Enum.GetValues(typeof(PrefixTypes)).Cast<PrefixTypes>().Any(prefixType => key.StartsWith(prefixType.ToString(), StringComparison.InvariantCultureIgnoreCase))) //not a valid key prefix
            {
                return false;
            }

            var licenseKey = key;

            var calcCode = safeSubstring(licenseKey, 0, licenseKey.Length - 4);

            return safeSubstring(getHash(calcCode.Replace('-', '*')), 4, 4) == safeSubstring(licenseKey, licenseKey.Length - 4, 4);
        }

        public string GetKeyPrefixString()
        {
            var result = string.Empty;
            if (!string.IsNullOrEmpty(coreKey))
            {
                var delIndex = coreKey.IndexOf('-');
                if (delIndex >= 0)
                {
                    result = coreKey.Substring(0, delIndex);
                }
            }
            return result;
        }

        public bool IsActivationRequired
        {
            get
            {
                var result = false;
                if (coreKey != null)
                {
                    result = (!coreKey.StartsWith(PrefixTypes.ZP14F.ToString(), StringComparison.CurrentCultureIgnoreCase)); //freeware does not require activation, in any case
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the key of the licensed application.
        /// </summary>
        private string coreKey => LicenseManager.AppSettingsKey ?? _key;

        public string GetKey()
        {
            return coreKey;
        }

        public char[] GetAlphabet()
        {
            return _alphabet;
        }

        /// <summary>
        /// Gets encoded txt-string, e.g. 2806165940304-7112204 from application license key.
        /// </summary>
        /// <returns></returns>
        public string GetConfiguration()
        {
            var cfgText = string.Empty;
            var delIndex = coreKey.IndexOf('-');
            if (delIndex >= 0)
            {
                // The text starts after "-", the four fixed characters, their "-" and the flag character.
                var subStr = safeSubstring(coreKey, delIndex + 7, coreKey.Length - (delIndex + 7) - 4);
                subStr = subStr.Replace("-", string.Empty);
                cfgText = DecodeText(subStr);
            }
            return cfgText;
        }

        /// <summary>
        /// Get wanted value from the license configuration. Is used so that licenses can be issued
        /// with any additional values in it.
        /// Returns an empty string if the value is not present.
        /// </summary>
        /// <param name="valueKeyName"></param>
        /// <returns></returns>
        public string GetConfigurationValue(string valueKeyName)
        {
            if (_configValues != null && _configValues.ContainsKey(valueKeyName))
            {
                return _configValues[valueKeyName]?.ToString() ?? string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the Activationstate of the current key. Ein Wert von true bedeutet, dass der Key Aktiviert wurde.
        /// </summary>
        /// <param name="activationKey"></param>
        /// <returns></returns>
        public bool IsActivated(string activationKey)
        {
            if (string.IsNullOrEmpty(activationKey))
            {
                return false;
            }
            var currentInstallationID = CoreGetInstallationID(false);
            if (string.IsNullOrEmpty(currentInstallationID))
            {
                return false;
            }
            var currentActivationCode = GetActivationCode(currentInstallationID);
            if (string.IsNullOrEmpty(currentActivationCode))
            {
                return false;
            }
            return currentActivationCode == activationKey;
        }

        /// <summary>
        /// Gibt die auf dem aktuellen System ermittelte Hardware-ID des PC als Stringrepräsentation zurück.
        /// Die ID setzt sich aus einem Hash über Datenträger-ID und Größe des Systemlaufwerks sowie einer Prüfsumme zusammen.
        /// </summary>
        /// <returns></returns>
        public string GetHardwareID()
        {
            var ds = getVolumeSerial(systemDrive);// Festplattenserial
            var driveI = getHash(ds + getDiskSize().ToString(CultureInfo.InvariantCulture)).Substring(2, 6);
            driveI += getHash(driveI).Substring(5, 2);
            driveI = separateText(driveI, 4, "-");
            return driveI;
        }

        /// <summary>
        /// Ermittlung der InstallationsID, die eigentliche InstallationsID für die Lizenzierung.
        /// Die Hardware-ID ist hinter den eigentlichen Lizenzkey gehangen.
        /// 
        /// Bsp: LicenseKey-HardwareID
        /// 
        /// </summary>
        /// <returns></returns>
        public string GetInstallationID()
        {
            return CoreGetInstallationID(true);
        }

        internal string CoreGetInstallationID(bool throwOnError)
        {
            if (!IsKeyValid(coreKey))
            {
                if (throwOnError)
                {
                    throw new InvalidKeyException();
                }
                return null;
            }
            return coreKey + "-" + GetHardwareID();
        }

        /// <summary>
        /// Return license key of an installation ID
        /// </summary>
        /// <param name="installationId"></param>
        /// <returns></returns>
        public string GetLicenseKeyFromInstallationId(string installationId)
        {
            var licenseKey = string.Empty;
            if (IsInstallationIDValid(installationId))
            {
                licenseKey = installationId.Substring(0, installationId.Length - 10); //Anteil LicenseKeyer im InstallationID (excluding the dash)
            }
            return licenseKey;
        }

        /// <summary>
        /// Ermittlung der Aktivierungslizenz anhand der übergebenen InstallationsID.
        /// Die Instalations-ID lässt sich mit der Funktion GetInstallationID ermitteln.
        /// Vor der Ausgabe der InstallationsID muss sichergestellt sein, dass ein gülter Lizenz-Schlüssel vorhanden ist.
        /// 
        /// </summary>
        /// <param name="installationID"></param>
        /// <returns></returns>
        public string GetActivationCode(string installationID)
        {
            return separateText(getHash(installationID).Substring(2, 8), 4, "-");
        }

        public bool IsHardwareIDValid(string hardwareID)
        {
            var hardID = hardwareID.Replace("-", string.Empty);
            if (hardID.Length == 8)
            {
                var inner = hardID.Substring(0, 6);

                var check = hardID.Substring(6, 2);
                return (getHash(inner).Substring(5, 2) == check);
            }
            return false;
        }

        /// <summary>
        /// Determines whether the specified installationID is correct
        /// </summary>
        /// <param name="installationID"></param>
        /// <returns></returns>
        public bool IsInstallationIDValid(string installationID)
        {
            return IsKeyValid(installationID.Substring(0, installationID.Length - 10)) //den LicKeyer-Teil der InstallID auf Gültigkeit prüfen
                   && IsHardwareIDValid(installationID.Substring(installationID.Length - 9));
        }
    }
}
