/*
 * Checks that the compiled script-include pattern matches a tag whose type attribute comes before
 * its source attribute, and that it captures the type as group 1 and the source as group 2.
 */
using NorvoFen.RuntimeBusinessLogic.CompiledRXs;
using Xunit;

namespace NorvoFen.Tests
{
    public class RegexScriptIncludeTests
    {
        [Fact]
        public void MatchesTypeThenSourceAndCapturesBoth()
        {
            var match = new RegexScriptInclude().Match("x <SCRIPTINCLUDE type='text/js' source=\"a.js\" /> y");

            Assert.True(match.Success);
            Assert.Equal("text/js", match.Groups[1].Value);
            Assert.Equal("a.js", match.Groups[2].Value);
            // Both the tag's casing and the attribute order differ here, and the pattern is
            // expected to reject the tag.
            Assert.False(new RegexScriptInclude().IsMatch("<scriptInclude source='a.js' type='text/js'/>"));
        }
    }
}
