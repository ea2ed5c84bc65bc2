/*
 * Wraps one native cleanup document handle so that callers can set formatting options and turn
 * markup into corrected markup. The constructor creates the handle, and every option property,
 * parse, repair and save call works on that same handle. Options set before CleanHtml therefore
 * apply to the next clean. CleanHtml loads the text, repairs it and reads the result back, in that
 * order. Dispose releases the handle once and clears the field.
 */
using System;

namespace JaldeRix {
    public partial class HtmlTidy : IDisposable {
        private bool disposed = false;
        /// <summary>
        /// Native document handle owned by this instance. It is created in the constructor and
        /// freed only by ReleaseUnmanagedObjects.
        /// </summary>
        private unsafe _TidyDoc* tdoc;
        
        // Constructor
        public unsafe HtmlTidy()
        {
            disposed = false;
            tdoc = tidyCreate();
        }

        private void DisposeCore()
        {
            ReleaseUnmanagedObjects();
            disposed = true;
        }

        // release all the allocated unmanaged objects
        private unsafe void ReleaseUnmanagedObjects()
        {
            // The null check makes releasing repeatable, so a second Dispose call never frees the
            // handle twice.
            if (tdoc != null)
            {
                tidyRelease(tdoc);
                tdoc = null;
            }
        }
        
        // CleanHtml: returns the cleaned and repaired html string
        public String CleanHtml(String html) {
            String cleanedHtml;
            // Null or empty input is returned as is, and no native call is made for it.
            if (String.IsNullOrEmpty(html))
                cleanedHtml = html;
            else {
                // Order matters here: the markup must be loaded before repair, and output is read
                // only after repair has run on it.
                SetString(html);
                CleanAndRepair();
                cleanedHtml = GetString();
            }
            
            return cleanedHtml;
        }

        public unsafe void CleanAndRepair()
        {
            CheckTidyStatus(tidyCleanAndRepair(tdoc));
        }

        public int IndentSpaces {
            get { return OptGetInt(TidyOptionId.TidyIndentSpaces); }
            set { OptSetInt(TidyOptionId.TidyIndentSpaces, value); }
        }
        
        public int WrapLen {
            get { return OptGetInt(TidyOptionId.TidyWrapLen); }
            set { OptSetInt(TidyOptionId.TidyWrapLen, value); }
        }
        
        public int TabSize {
            get { return OptGetInt(TidyOptionId.TidyTabSize); }
            set { OptSetInt(TidyOptionId.TidyTabSize, value); }
        }
        
        public String CharEncoding {
            get { return OptGetString(TidyOptionId.TidyCharEncoding); }
            set { OptSetString(TidyOptionId.TidyCharEncoding, value); }
        }

        public String InCharEncoding
        {
            get { return OptGetString(TidyOptionId.TidyInCharEncoding); }
            set { OptSetString(TidyOptionId.TidyInCharEncoding, value); }
        }
        
        public String OutCharEncoding
        {
            get { return OptGetString(TidyOptionId.TidyOutCharEncoding); }
            set { OptSetString(TidyOptionId.TidyOutCharEncoding, value); }
        }
        
        public LineEnding Newline {
            // The enum is stored as an integer option, so any int value casts to LineEnding
            // without a range check.
            get { return (LineEnding)OptGetInt(TidyOptionId.TidyNewline); }
            set { OptSetInt(TidyOptionId.TidyNewline, (int)value); }
        }
        
        public DoctypeMode DoctypeMode {
            get { return (DoctypeMode)OptGetInt(TidyOptionId.TidyDoctypeMode); }
            set { OptSetInt(TidyOptionId.TidyDoctypeMode, (int)value); }
        }
        
        public String Doctype {
            get { return OptGetString(TidyOptionId.TidyDoctype); }
            set { OptSetString(TidyOptionId.TidyDoctype, value); }
        }
        
        public DupAttrMode DuplicateAttrs {
            get { return (DupAttrMode)OptGetInt(TidyOptionId.TidyDuplicateAttrs); }
            set { OptSetInt(TidyOptionId.TidyDuplicateAttrs, (int)value); }
        }
        
        public String AltText {
            get { return OptGetString(TidyOptionId.TidyAltText); }
            set { OptSetString(TidyOptionId.TidyAltText, value); }
        }
        
        public bool XhtmlOut {
            get { return OptGetBool(TidyOptionId.TidyXhtmlOut); }
            set { OptSetBool(TidyOptionId.TidyXhtmlOut, value); }
        }
        
        public bool FixUri {
            get { return OptGetBool(TidyOptionId.TidyFixUri); }
            set { OptSetBool(TidyOptionId.TidyFixUri, value); }
        }
        
        public bool DropEmptyParas {
            get { return OptGetBool(TidyOptionId.TidyDropEmptyParas); }
            set { OptSetBool(TidyOptionId.TidyDropEmptyParas, value); }
        }

        private unsafe void ParseBuffer(_TidyBuffer* buffer)
        {
            CheckTidyStatus(tidyParseBuffer(tdoc, buffer));
        }

        private unsafe void SaveBuffer(_TidyBuffer* buffer)
        {
            CheckTidyStatus(tidySaveBuffer(tdoc, buffer));
        }

        private unsafe void OptSetBool(TidyOptionId optId, bool val)
        {
            // Maps the managed bool onto the native Yes/No values that the option setter expects.
            Bool isTrue = val ? Bool.Yes : Bool.No;
            tidyOptSetBool(tdoc, optId, isTrue);
        }

        private unsafe void OptSetInt(TidyOptionId optId, int val)
        {
            // A negative value wraps when cast to uint; for example, -1 is passed as 4294967295.
            tidyOptSetInt(tdoc, optId, (uint)val);
        }

        private unsafe bool OptGetBool(TidyOptionId optId)
        {
            // Only Bool.Yes counts as true; any other returned value reads as false.
            return (tidyOptGetBool(tdoc, optId) == Bool.Yes);
        }

        private unsafe int OptGetInt(TidyOptionId optId)
        {
            return (int)tidyOptGetInt(tdoc, optId);
        }

        private void CheckTidyStatus(int status)
        {
            // Only negative native statuses throw, and they throw a bare Exception with no
            // message; zero and positive statuses pass through silently.
            if (status < 0)
                throw new Exception();
        }

        protected virtual void Dispose(bool disposing)
        {
            // When disposing is true, the handle is released and the instance is marked disposed.
            // When it is false, only the native handle is freed.
            if (disposing)
            {
                DisposeCore();
            }
            else
            {
                ReleaseUnmanagedObjects();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime that this object needs no finalization, because the handle has
            // already been released.
            GC.SuppressFinalize(this);
        }

         
    }
}
