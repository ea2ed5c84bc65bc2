/*
 * These tests cover the JaldeRix HtmlTidy wrapper. They check repair of unclosed tags and
 * duplicate attributes, and the handling of empty and null input. Option properties must take
 * effect on the next CleanHtml call, the doctype mode must read back with its text form, and one
 * encoding setting must cover input and output. Each test creates and disposes its own instance.
 */
using JaldeRix;
using Xunit;

namespace NorvoFen.Tests.HtmlTidy
{
    public class HtmlTidyTests
    {
        [Fact]
        public void CleanHtmlClosesUnclosedTagsAndDropsARepeatedAttribute()
        {
            using (var tidy = new JaldeRix.HtmlTidy())
            {
                // With default options the later duplicate class wins, giving class="b". The
                // unclosed i is closed before b's end tag, and the output is a full document
                // ending in </html>.
                var html = tidy.CleanHtml("<p class=\"a\" class=\"b\">one<p>two <b>bold <i>both</b>");

                Assert.Contains("<p class=\"b\">one</p>", html);
                Assert.Contains("<p>two <b>bold <i>both</i></b></p>", html);
                Assert.Contains("</html>", html);
            }
        }

        [Fact]
        public void CleanHtmlReturnsEmptyInputAsIs()
        {
            using (var tidy = new JaldeRix.HtmlTidy())
            {
                Assert.Equal("", tidy.CleanHtml(""));
                // Null input comes back as null instead of an empty document.
                Assert.Null(tidy.CleanHtml(null));
            }
        }

        [Fact]
        public void OptionsApplyToTheNextClean()
        {
            using (var tidy = new JaldeRix.HtmlTidy())
            {
                tidy.XhtmlOut = true;
                tidy.AltText = "pic";
                // KeepFirst keeps class="a" instead of the default later value.
                tidy.DuplicateAttrs = DupAttrMode.KeepFirst;
                tidy.Newline = LineEnding.CRLF;

                var html = tidy.CleanHtml("<p class=\"a\" class=\"b\">Hi <img src=\"a.png\"><br></p>");

                // XhtmlOut self-closes img and br, AltText fills the missing alt, and CRLF ends
                // the line.
                Assert.Contains("<p class=\"a\">Hi <img src=\"a.png\" alt=\"pic\" /><br /></p>\r\n", html);
                Assert.True(tidy.XhtmlOut);
                Assert.Equal("pic", tidy.AltText);
                Assert.Equal(DupAttrMode.KeepFirst, tidy.DuplicateAttrs);
            }
        }

        [Fact]
        public void DoctypeModeReadsBackAsSet()
        {
            using (var tidy = new JaldeRix.HtmlTidy())
            {
                Assert.Equal(DoctypeMode.Auto, tidy.DoctypeMode);
                tidy.DoctypeMode = DoctypeMode.Strict;
                Assert.Equal(DoctypeMode.Strict, tidy.DoctypeMode);
                // The string property mirrors the enum setting, here lowercase "strict".
                Assert.Equal("strict", tidy.Doctype);
            }
        }

        [Fact]
        public void CharEncodingIsUsedForInputAndOutput()
        {
            using (var tidy = new JaldeRix.HtmlTidy())
            {
                tidy.CharEncoding = "latin1";

                // Setting CharEncoding also sets the input encoding, and text with umlauts and ß
                // comes through intact.
                Assert.Equal("latin1", tidy.InCharEncoding);
                Assert.Contains("<p>Grüße</p>", tidy.CleanHtml("<p>Grüße"));
            }
        }
    }
}
