/*
 * Drives the process-wide license manager through a test host that keeps license values in a
 * dictionary and answers only the project folder count. Each test initializes the shared manager
 * with a fresh host and then restores from it. The tests cover a freeware key set up when none is
 * stored, restoring a stored key, refusing made-up keys, freeware feature limits, failed
 * activation and deactivation against a local license server, the key's configuration digits, and
 * the hardware ID.
 */
using System;
using System.Collections.Generic;
using System.Net;
using NorvoFen.LicenseServer;
using NorvoFen.LicensingV16;
using Xunit;

namespace NorvoFen.Tests.Licensing
{
    // LicenseManager is a process-wide singleton: its tests stay in this one class, so they run one
    // after another.
    public class LicenseManagerTests
    {
        /// <summary>
        /// Values are kept through ToString, so restored entries are strings or null.
        /// </summary>
        private sealed class Host : ILicensingAppHostConnector
        {
            public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
            public int ProjectFolderCount;

            public void StoreLicenseValue(string name, object value) => Values[name] = value?.ToString();
            public object RestoreLicenseValue(string name) => Values.TryGetValue(name, out var value) ? value : null;
            /// <summary>
            /// Only the project folder count is answered; asking for any other feature throws,
            /// which fails the test.
            /// </summary>
            public int GetCurrentFeatureValue(FeatureTypes featureType) =>
                featureType == FeatureTypes.ProjectFolderCount ? ProjectFolderCount : throw new ArgumentOutOfRangeException();
            public void TerminateApplicationImmediately() { }
        }

        private sealed class Callback : ILicensingCallback
        {
            public string ServiceUrl;

            public void LicenseActivationProgress(LicenseManager sender, LicenseActivationProgressEventArgs args) { }
            public IWebProxy GetProxy() => null;
            /// <summary>
            /// Ignores the given URL and returns ServiceUrl, so every backend call goes to the test
            /// server.
            /// </summary>
            public string ReplaceDefaultBackendUrl(string url) => ServiceUrl;
            public Dictionary<string, string> GetAdditionalValues() => new Dictionary<string, string>();
        }

        /// <summary>
        /// Restoring reads through the host handed to Initialize just before.
        /// </summary>
        private static LicenseManager Restore(Host host)
        {
            var manager = LicenseManager.Instance;
            manager.Initialize(host);
            manager.RestoreLicenseFromPersistentStorage();
            return manager;
        }

        [Fact]
        public void WithNoKeyStoredAFreewareLicenseIsSetUpAndStored()
        {
            var host = new Host();
            var manager = Restore(host);

            Assert.StartsWith("ZP14F-", manager.CurrentKey);
            Assert.True(manager.IsLicenseKeyValid);
            Assert.True(manager.IsFreeware);
            Assert.False(manager.IsActivationRequired);
            // The generated key is written back to the host under LicenseKey.
            Assert.Equal(manager.CurrentKey, host.Values["LicenseKey"]);
        }

        [Fact]
        public void AStoredFreewareLicenseRestoresButAMadeUpActivationCodeDoesNotActivate()
        {
            var key = LicenseManager.GetFreewareLicense();
            var host = new Host();
            host.Values["LicenseKey"] = key;
            // Given as a string, as Host keeps stored values; the manager parses it into
            // LicenseEnterDate.
            host.Values["LicenseEnterDate"] = "2026-01-02";
            host.Values["LicenseActivationCode"] = "ABCD-EFGH";

            var manager = Restore(host);

            Assert.Equal(key, manager.CurrentKey);
            Assert.Equal(new DateTime(2026, 1, 2), manager.LicenseEnterDate);
            Assert.Equal(VersionTypes.Freeware, manager.CurrentVersion.VersionType);
            // The made-up activation code is restored, but it does not count as activated.
            Assert.False(manager.IsLicenseKeyActivated);
        }

        [Theory]
        [InlineData("ZP14B-ABCD-EFGH-IJKL-MNOP")]
        [InlineData("XY99B-ABCD-EFGH-IJKL-MNOP")]
        public void AMadeUpKeyIsRefused(string madeUpKey)
        {
            var manager = Restore(new Host());

            // The first key uses the same leading letters as a generated freeware key and the
            // second does not; both are refused.
            manager.SetLicenseKey(madeUpKey);

            Assert.False(manager.IsLicenseKeyValid);
            Assert.Equal(VersionTypes.Unlicensed, manager.CurrentVersion.VersionType);
            Assert.False(manager.HasFeature(FeatureTypes.SitemapGenerator));
            // An invalid key leaves the installation ID empty.
            Assert.Equal(string.Empty, manager.CurrentInstallationID);
        }

        [Fact]
        public void TheFreewareEditionLacksPaidFeaturesAndKeepsItsProjectFolderLimit()
        {
            var host = new Host();
            var manager = Restore(host);

            Assert.True(manager.HasFeature(FeatureTypes.SitemapGenerator));
            Assert.False(manager.HasFeature(FeatureTypes.SqlServer));
            // A feature missing from the edition fails its limit check with the limit-exceeded
            // type.
            var refused = Assert.Throws<LicensingException>(() => manager.CheckFeatureLimit(FeatureTypes.SqlServer, true));
            Assert.Equal(LicensingException.LicensingExceptionTypes.LicenseLimitExeededException, refused.Type);

            // With a limit of 1, a count of 0 passes and a count of 1 throws, so the check fails
            // once the count reaches the limit.
            host.ProjectFolderCount = 0;
            Assert.True(manager.CheckFeatureLimit(FeatureTypes.NumberOfProjectFolders));
            host.ProjectFolderCount = 1;
            var limit = Assert.Throws<LicensingException>(() => manager.CheckFeatureLimit(FeatureTypes.NumberOfProjectFolders));
            Assert.Equal(1, limit.Args.LicenseLimitCount);
        }

        [Fact]
        public void ActivationAndDeactivationAgainstTheLicenceServerFailWithItsErrorCode()
        {
            var manager = Restore(new Host());
            var key = manager.CurrentKey;

            // The server's Url reaches the manager only through the callback. That server does not
            // know the freeware key, so both calls fail with KeyDoesNotExist and the key stays in
            // place.
            using (var server = new LicenseServerStandIn(0, TimeSpan.FromSeconds(60)))
            {
                var callback = new Callback { ServiceUrl = server.Url };

                var activation = Assert.Throws<LicenseActivationFailedException>(() => manager.ActivateLicense(callback));
                Assert.Equal(LicenseActivationFailedException.LicenseActivationFailedErrorCode.KeyDoesNotExist, activation.ErrorCode);
                Assert.False(manager.IsLicenseKeyActivated);

                var deactivation = Assert.Throws<LicenseActivationFailedException>(() => manager.DeactivateLicense(callback));
                Assert.Equal(LicenseActivationFailedException.LicenseActivationFailedErrorCode.KeyDoesNotExist, deactivation.ErrorCode);
                Assert.Equal(key, manager.CurrentKey);
            }
        }

        [Fact]
        public void TheKeysConfigurationIsReadFromAfterTheFlagCharacter()
        {
            // A freeware key carries its creation time as digits ("fffssmmHHddMMyy").
            var keyer = KeyerFactory.CreateAppropriateLicenseKeyer();
            keyer.SetKey(LicenseManager.GetFreewareLicense());

            // Fifteen digits, one for each letter of the pattern above: 3 + 2 + 2 + 2 + 2 + 2 + 2.
            Assert.Matches("^[0-9]{15}$", keyer.GetConfiguration());
        }

        [Fact]
        public void TheHardwareIdIsReadUnderMonoAndCarriesItsCheckPair()
        {
            var manager = Restore(new Host());

            var hardwareId = manager.CurrentHardwareID;

            // Two groups of four upper-case letters or digits; the keyer accepts it, and the
            // installation ID ends with it after a dash.
            Assert.Matches("^[A-Z0-9]{4}-[A-Z0-9]{4}$", hardwareId);
            Assert.True(KeyerFactory.CreateAppropriateLicenseKeyer().IsHardwareIDValid(hardwareId));
            Assert.EndsWith("-" + hardwareId, manager.CurrentInstallationID);
        }
    }
}
