/*
 * Calls TrySuppressLongRunningScriptErrors and checks that MaxScriptStatements under the current
 * user's Internet Explorer Styles key reads 1000000000.
 */
using Microsoft.Win32;
using TaldeZa.Work;
using Xunit;

namespace NorvoFen.Tests.Work
{
    public class InternetExplorerHelperTests
    {
        [Fact]
        public void SetsMaxScriptStatementsInTheUsersRegistry()
        {
            InternetExplorerHelper.TrySuppressLongRunningScriptErrors();

            using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\Styles"))
                Assert.Equal(1000000000, key.GetValue("MaxScriptStatements"));
        }
    }
}
