/*
 * The native half of HtmlTidy: declarations over the HTML Tidy library (libtidy 5, "tidy.dll" on
 * Windows, Debian's libtidy.so.5deb1 under mono by JaldeRix.dll.config), and the string helpers
 * that hand markup to it and read it back.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace JaldeRix {
    // TidyDoc and TidyBuffer of tidy.h / tidybuffio.h.
    internal struct _TidyDoc {
        /// <summary>
        /// Never read here; it only gives the type a size, since a _TidyDoc is reached only through
        /// the pointers that tidyCreate returns.
        /// </summary>
        public int _opaque;
    }

    /// <summary>
    /// libtidy receives this struct by pointer, so its field order and widths must match the C
    /// TidyBuffer exactly; bp and size describe the bytes held.
    /// </summary>
    internal unsafe struct _TidyBuffer {
        public IntPtr allocator;
        public byte* bp;
        public uint size;
        public uint allocated;
        public uint next;
    }

    /// <summary>
    /// libtidy's Bool, passed as an int, with only 0 and 1 named.
    /// </summary>
    internal enum Bool {
        No = 0,
        Yes = 1
    }

    // The option ids used here, numbered as in libtidy 5.6's tidyenum.h.
    internal enum TidyOptionId {
        TidyAltText = 2,
        TidyCharEncoding = 8,
        TidyDoctype = 13,
        TidyDoctypeMode = 14,
        TidyDropEmptyParas = 16,
        TidyDuplicateAttrs = 18,
        TidyFixUri = 29,
        TidyInCharEncoding = 34,
        TidyIndentSpaces = 38,
        TidyNewline = 57,
        TidyOutCharEncoding = 60,
        TidyTabSize = 82,
        TidyWrapLen = 92,
        TidyXhtmlOut = 97
    }

    public partial class HtmlTidy {
        private const string TidyLib = "tidy";

        [DllImport(TidyLib)] private static extern unsafe _TidyDoc* tidyCreate();
        [DllImport(TidyLib)] private static extern unsafe void tidyRelease(_TidyDoc* tdoc);
        [DllImport(TidyLib)] private static extern unsafe int tidyParseBuffer(_TidyDoc* tdoc, _TidyBuffer* buf);
        [DllImport(TidyLib)] private static extern unsafe int tidyCleanAndRepair(_TidyDoc* tdoc);
        [DllImport(TidyLib)] private static extern unsafe int tidySaveBuffer(_TidyDoc* tdoc, _TidyBuffer* buf);
        [DllImport(TidyLib)] private static extern unsafe Bool tidyOptSetBool(_TidyDoc* tdoc, TidyOptionId optId, Bool val);
        [DllImport(TidyLib)] private static extern unsafe Bool tidyOptGetBool(_TidyDoc* tdoc, TidyOptionId optId);
        // The option integers are C "unsigned long".
        [DllImport(TidyLib)] private static extern unsafe Bool tidyOptSetInt(_TidyDoc* tdoc, TidyOptionId optId, nuint val);
        [DllImport(TidyLib)] private static extern unsafe nuint tidyOptGetInt(_TidyDoc* tdoc, TidyOptionId optId);
        /// <summary>
        /// The string reaches libtidy as an ANSI char*, which is the default DllImport marshalling.
        /// </summary>
        [DllImport(TidyLib)] private static extern unsafe Bool tidyOptSetValue(_TidyDoc* tdoc, TidyOptionId optId, string val);
        /// <summary>
        /// Returned as IntPtr because a string return would make the marshaller free memory that
        /// libtidy still owns; OptGetString copies the text out.
        /// </summary>
        [DllImport(TidyLib)] private static extern unsafe IntPtr tidyOptGetValue(_TidyDoc* tdoc, TidyOptionId optId);
        [DllImport(TidyLib)] private static extern unsafe IntPtr tidyOptGetEncName(_TidyDoc* tdoc, TidyOptionId optId);
        [DllImport(TidyLib)] private static extern unsafe void tidyBufInit(_TidyBuffer* buf);
        [DllImport(TidyLib)] private static extern unsafe void tidyBufAttach(_TidyBuffer* buf, byte* bp, uint size);
        [DllImport(TidyLib)] private static extern unsafe void tidyBufDetach(_TidyBuffer* buf);
        [DllImport(TidyLib)] private static extern unsafe void tidyBufFree(_TidyBuffer* buf);

        /// <summary>
        /// Runs Dispose(false) when an instance is collected without Dispose having been called.
        /// </summary>
        ~HtmlTidy()
        {
            Dispose(false);
        }

        // Loads the markup into the document, in the input encoding the options name.
        private unsafe void SetString(String html)
        {
            // The text is encoded with the input encoding option, so libtidy decodes the bytes
            // under the same setting it holds; if the two differ, non-ASCII text is garbled.
            byte[] bytes = GetEncoding(TidyOptionId.TidyInCharEncoding).GetBytes(html);
            _TidyBuffer buffer;
            tidyBufInit(&buffer);
            // Pins the array so that bp stays valid while libtidy parses; the pin ends with this
            // block, so the detach in finally runs inside it.
            fixed (byte* bp = bytes)
            {
                tidyBufAttach(&buffer, bp, (uint)bytes.Length);
                try
                {
                    ParseBuffer(&buffer);
                }
                finally
                {
                    // Uses detach rather than tidyBufFree because the bytes belong to the managed
                    // array; detaching leaves the buffer no longer pointing at them.
                    tidyBufDetach(&buffer);
                }
            }
        }

        // Reads the document back as markup, in the output encoding the options name.
        private unsafe String GetString()
        {
            _TidyBuffer buffer;
            tidyBufInit(&buffer);
            try
            {
                SaveBuffer(&buffer);
                // bp stays null when nothing was written, which yields an empty string instead of
                // a decode from a null pointer.
                if (buffer.bp == null)
                    return String.Empty;
                // Exactly size bytes are decoded, using the output encoding option's setting.
                return GetEncoding(TidyOptionId.TidyOutCharEncoding).GetString(buffer.bp, (int)buffer.size);
            }
            finally
            {
                // Frees the bytes libtidy allocated for the output, also when SaveBuffer or
                // decoding throws.
                tidyBufFree(&buffer);
            }
        }

        private unsafe String OptGetString(TidyOptionId optId)
        {
            // libtidy keeps the encodings as numbers; their names come from tidyOptGetEncName.
            IntPtr value = optId == TidyOptionId.TidyCharEncoding || optId == TidyOptionId.TidyInCharEncoding || optId == TidyOptionId.TidyOutCharEncoding
                ? tidyOptGetEncName(tdoc, optId)
                : tidyOptGetValue(tdoc, optId);
            // A null pointer gives a null string, which GetEncoding's switch sends to its UTF-8
            // default.
            return Marshal.PtrToStringAnsi(value);
        }

        private unsafe void OptSetString(TidyOptionId optId, String val)
        {
            tidyOptSetValue(tdoc, optId, val);
        }

        // The .NET encoding for a libtidy encoding name.
        private Encoding GetEncoding(TidyOptionId optId)
        {
            // Names must match exactly and by case; for example "latin1" maps to code page 28591,
            // while an unlisted name or null falls through to UTF-8.
            switch (OptGetString(optId))
            {
                case "ascii": return Encoding.ASCII;
                case "latin0": return Encoding.GetEncoding(28605);
                case "latin1": return Encoding.GetEncoding(28591);
                case "mac": return Encoding.GetEncoding(10000);
                case "win1252": return Encoding.GetEncoding(1252);
                case "ibm858": return Encoding.GetEncoding(858);
                case "utf16":
                // Little-endian UTF-16 without a byte-order mark; plain "utf16" is handled the
                // same way.
                case "utf16le": return new UnicodeEncoding(false, false);
                case "utf16be": return new UnicodeEncoding(true, false);
                case "big5": return Encoding.GetEncoding(950);
                case "shiftjis": return Encoding.GetEncoding(932);
                // UTF-8 without a byte-order mark.
                default: return new UTF8Encoding(false);
            }
        }
    }
}
