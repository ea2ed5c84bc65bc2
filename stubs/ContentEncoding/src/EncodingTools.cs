// Stand-in for ContentEncoding: EncodingTools.DetectInputCodepage guesses the encoding of raw text
// bytes with UTF.Unknown's charset detector; the system default encoding when nothing is detected.
using System.Text;
using UtfUnknown;

namespace ContentEncoding
{
    public static class EncodingTools
    {
        public static Encoding DetectInputCodepage(byte[] input)
        {
            var detected = CharsetDetector.DetectFromBytes(input ?? new byte[0]).Detected;
            return detected?.Encoding ?? Encoding.Default;
        }
    }
}
