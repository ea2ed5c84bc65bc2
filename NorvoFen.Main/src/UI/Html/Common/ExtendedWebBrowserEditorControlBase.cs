/*
 * Extends the MSHTML-based WebBrowser editor control with the features of a WYSIWYG HTML editor:
 * formatting commands, hyperlink, image and table dialogs, pasting clipboard images, spell
 * checking and a syntax-colored source view that can be switched on and off. Most Execute, Can and
 * Is members map onto MSHTML execCommand, queryCommandEnabled and queryCommandValue, and most Can
 * and Is members return false while the source view is active. Pasted images are saved to
 * temporary files listed in _temporaryImagePathsToCleanUp. When the body is read, a notify sink is
 * asked to persist those files, and _replaceMap rewrites their file URLs in the HTML. Selection
 * helpers use markup pointers and text ranges to find the current table, row, cell or anchor.
 * PreProcessMessage routes key presses to the configurable accelerators and to custom Enter and
 * Tab handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using mshtml;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.Licensing;
using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.Web.ExternalEditing;
using NorvoFen.Main.UI;
using NorvoFen.Main.UI.Assets;
using NorvoFen.Main.UI.Assets.ImagesNew.Main;
using NorvoFen.Main.UI.Helper.SpellChecking;
using NorvoFen.Main.UI.PageItems.DataInputsNew;
using NorvoFen.Main.UI.PageItems.DataInputsTP;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.UI.Html.Common
{
    /// <summary>
    /// Hostet einen Html-Editor des IE, und fügt die gleichen Optionen wie CuteEditor hinzu
    /// </summary>
    public partial class ExtendedWebBrowserEditorControlBase
			: ExtendedWebBrowserEditorControl, IDisposable, IGetSetValue, IModifyAware
    {
        #region Member-Variables

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each image pasted from the clipboard adds one entry. Entries stay after they are
        /// persisted, because HasPersisted only stops repeat requests; Cleanup deletes their files.
        /// </summary>
        private readonly List<PersistMapItem> _temporaryImagePathsToCleanUp = new List<PersistMapItem>();
        /// <summary>
        /// Keyed by the file URL of the temporary image, which is the same text written into the
        /// pasted img src, so a plain string replace finds it; the value holds the persistent URL.
        /// </summary>
        private readonly Dictionary<string, ReplaceMapItem> _replaceMap = new Dictionary<string, ReplaceMapItem>();
        /// <summary>
        /// Snapshot of DocumentText taken when IsModified is set to false; a later difference
        /// counts as a modification.
        /// </summary>
        private string _modifyCheckHtml;
        /// <summary>
        /// Once set to true it stays true until IsModified is set to false, whatever the document
        /// text.
        /// </summary>
        private bool _modifiedFlag;
        private HtmlEditorAccelerators _accelerators = HtmlEditorAccelerators.DefaultAccelerators;
        private bool _isSourceViewActive;
        private SyntaxColoringEditorControl _sourceView;
        /// <summary>
        /// Becomes true after the DOM window has been focused once; later SetDocumentFocus calls
        /// only focus the control.
        /// </summary>
        private bool _firstFocus;

        #endregion

        #region Constructor

        /// <summary>
        /// Der Html-Editor-Konstruktor
        /// </summary>
        /// 
        protected ExtendedWebBrowserEditorControlBase()
        {
            InitializeComponent();
            IsWebBrowserDesignMode = true;
        }

        #endregion

        #region Content Creation Content

        /// <summary>
        /// Macht aus Temporary-Images Persistent. 
        /// Solch eine Methode haben wir im Web-Control zwar nicht, aber 
        /// im Prinzip kommt es auf das Selbe raus. Der Rest im Web-Control wird dann das 
        /// Anpassen im HTML übernehmen.
        /// </summary>
        public void PersistTemporaryFiles()
        {
            // Does nothing in the designer or when no sink is available; in that case entries stay
            // unpersisted and are offered again on the next call.
            if (!DesignMode)
            {
                IHtmlEditControlNotifySink notifySink = EffectiveNotifySink;
                if (notifySink != null)
                {
                    foreach (PersistMapItem persistMapItem in _temporaryImagePathsToCleanUp)
                    {
                        // An entry is marked persisted after the sink is asked, even when the sink
                        // returned no path or a path that does not exist, so each temporary file
                        // is offered at most once.
                        if (!persistMapItem.HasPersisted)
                        {
                            var args = new HtmlEditControlNotifySinkPersistTemporaryFileArgs();
                            args.TemporaryFilePath = persistMapItem.TemporaryFilePath;
                            notifySink.OnPersistTemporaryFile(this, args);
                            if (args.PersistentFilePath != null)
                            {
                                // A replacement is recorded only when the persisted file exists;
                                // otherwise the HTML keeps pointing at the temporary file.
                                if (args.PersistentFilePath.Exists)
                                {
                                    var mapItem = new ReplaceMapItem();
                                    mapItem.TemporaryFilePath = args.TemporaryFilePath;
                                    mapItem.TemporaryFileUrl = ProducerPathHelper.ConvertFilePathToFileUrl(args.TemporaryFilePath.FullName);
                                    mapItem.PersistentFilePath = args.PersistentFilePath;
                                    mapItem.PersistentFileUrl = ProducerPathHelper.ConvertFilePathToFileUrl(args.PersistentFilePath.FullName);
                                    _replaceMap[ProducerPathHelper.ConvertFilePathToFileUrl(args.TemporaryFilePath.FullName)] = mapItem;
                                }
                            }
                            persistMapItem.HasPersisted = true;
                        }
                    }
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IHtmlEditControlNotifySink NotifySink
        {
            get; set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public static IHtmlEditControlNotifySink GlobalNotifySink
        {
            get; set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override string DocumentTextBody
        {
            // Returns "" in the designer. The order matters: the body is cut out of the active
            // view's text (source view or browser) and made XHTML-conform, temporary image URLs
            // are persisted and replaced, image links get their stop-editing adjustment, server
            // tags are preserved, and the result is trimmed.
            get
            {
                if (DesignMode)
                {
                    return string.Empty;
                }
                string documentText = IsSourceView ? _sourceView.Text : DocumentText;
                documentText = ExtractHtmlBody(documentText);
                documentText = HtmlCleanupController.CheckMakeXHtmlConform(documentText);
                documentText = ReplaceTemporaryImagePaths(documentText);
                documentText = HtmlEditorHelper.AdjustImageLinks(documentText, ExternalEditStartStopMode.Stop, new OutputInformation());
                documentText = HtmlCleanupController.PreserveServerTags(documentText);
                documentText = checkTrim(documentText);
                return documentText;
            }
            // Does nothing in the designer. Image links get the start-editing adjustment and
            // server tags are preserved, then the HTML goes into whichever view is active.
            set
            {
                if (!DesignMode)
                {
                    string htmlBody = value;
                    htmlBody = HtmlEditorHelper.AdjustImageLinks(htmlBody, ExternalEditStartStopMode.Start, new OutputInformation());
                    htmlBody = HtmlCleanupController.PreserveServerTags(htmlBody);
                    if (IsSourceView)
                    {
                        _sourceView.Text = htmlBody;
                        return;
                    }
                    base.DocumentTextBody = htmlBody;
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string Language2
        {
            get; set;
        }

        /// <summary>
        /// Sends focus on to the document body so typing lands in the editable content once the
        /// control is focused.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Document != null && Document.Body != null)
            {
                Document.Body.Focus();
            }
        }

        #region Cleanup

        /// <summary>
        /// Deletes leftover temporary images if the control is finalized without
        /// IDisposable.Dispose having run.
        /// </summary>
        ~ExtendedWebBrowserEditorControlBase()
        {
            Cleanup();
        }

        /// <summary>
        /// Takes entries from the front until the list is empty, deleting each temporary file
        /// whether or not it was persisted; a second call finds an empty list and does nothing.
        /// </summary>
        private void Cleanup()
        {
            while ((_temporaryImagePathsToCleanUp != null) && (_temporaryImagePathsToCleanUp.Count > 0))
            {
                FileInfo temporaryFilePath = _temporaryImagePathsToCleanUp[0].TemporaryFilePath;
                SafeFileOperations.SafeDeleteFile(temporaryFilePath.FullName);
                _temporaryImagePathsToCleanUp.RemoveAt(0);
            }
        }

        #endregion

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private IHtmlEditControlNotifySink EffectiveNotifySink
        {
            get
            {
                return NotifySink ?? GlobalNotifySink;
            }
        }

        /// <summary>
        /// The sink is notified before the base class updates its own UI state.
        /// </summary>
        protected override void OnUpdateUI()
        {
            IHtmlEditControlNotifySink notifySink = EffectiveNotifySink;
            if (notifySink != null)
            {
                notifySink.OnUpdateUI();
            }
            base.OnUpdateUI();
        }

        /// <summary>
        /// Ersetzt die temporären Bildpfade im übergebenen HTML-Text mit persistenten. Ruft vorher PersistTemporaryFiles auf.
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        protected string ReplaceTemporaryImagePaths(string html)
        {
            PersistTemporaryFiles();
            string newHtml = html;
            foreach (string key in _replaceMap.Keys)
            {
                newHtml = newHtml.Replace(key, _replaceMap[key].PersistentFileUrl);
            }
            return newHtml;
        }

        /// <summary>
        /// url, target and noFollow are preloaded into the dialog and overwritten only on OK; on
        /// any other result name is "" and the method returns false.
        /// </summary>
        protected bool ShowHyperLinkDialog(out string name, ref string url, ref string target, ref bool noFollow)
        {
            using (var urlEnterFormNew = new UrlEnterFormNew())
            {
                urlEnterFormNew.CanEnterGenericUrl = true;
                urlEnterFormNew.CanEnterLinkTarget = true;
                urlEnterFormNew.CanSelectFileAssets = false;
                urlEnterFormNew.CanSelectLinkAssets = true;
                urlEnterFormNew.CanSelectPageItems = true;
                urlEnterFormNew.CanSelectPages = true;
                urlEnterFormNew.Url = url;
                urlEnterFormNew.Target = target;
                urlEnterFormNew.NoFollow = noFollow;
                var dr = urlEnterFormNew.ShowDialog(FindForm());
                if (dr == DialogResult.OK)
                {
                    name = urlEnterFormNew.VisualName;
                    url = urlEnterFormNew.Url;
                    target = urlEnterFormNew.Target;
                    noFollow = urlEnterFormNew.NoFollow;
                    return true;
                }
                name = string.Empty;
                return false;
            }
        }

        #endregion

        #region Public Actions

        void IDisposable.Dispose()
        {
            Cleanup();
        }

        /// <summary>
        /// Works only for a text selection: the selected HTML is replaced by before + selection +
        /// after, and the range is selected again.
        /// </summary>
        public void AddToCurrentTextSelection(string before, string after)
        {
            if (IsTextSelection)
            {
                var txt = CurrentSelectionText;
                if (txt != null)
                {
                    string selectedText = txt.htmlText;
                    txt.pasteHTML(before + selectedText + after);
                    txt.select();
                }
            }
        }

        /// <summary>
        /// The range is first widened to whole words. Its HTML is then deleted and pasted back with
        /// the formatting removed.
        /// </summary>
        public void RemoveFormattingFromCurrentTextSelection()
        {
            if (IsTextSelection)
            {
                var txt = CurrentSelectionText;
                if (txt != null)
                {
                    txt.expand("word");
                    string selectedText = txt.htmlText;
                    selectedText = HtmlEditorHelper.RemoveFormatting(selectedText);
                    txt.execCommand("Delete", false, null);
                    txt.pasteHTML(selectedText);
                }
            }
        }

        /// <summary>
        /// Widens the selection to whole words and finds the element around its start. When that
        /// element is a block tag and the selected HTML starts with its open tag and ends with its
        /// close tag, before and after go inside the element instead of around it. Example:
        /// "&lt;p&gt;Hi&lt;/p&gt;" with "&lt;b&gt;" and "&lt;/b&gt;" gives the p element the
        /// content "&lt;b&gt;Hi&lt;/b&gt;" rather than pasting
        /// "&lt;b&gt;&lt;p&gt;Hi&lt;/p&gt;&lt;/b&gt;". If that block element cannot have children,
        /// nothing is inserted.
        /// </summary>
        public void AddToCurrentTextSelectionIntelli(string before, string after)
        {
            if (IsTextSelection)
            {
                var txt = CurrentSelectionText;
                if (txt != null)
                {
                    txt.expand("word");
                    string selectedText = txt.htmlText;
                    // Lower-cased and trimmed only for the tag comparison below; the original
                    // selectedText is what gets pasted.
                    string truncatedLowerSelectedText = selectedText.ToLowerInvariant().Trim();
                    IMarkupPointer mp1, mp2;
                    GetRangeMarkupPointers(txt, out mp1, out mp2);
                    IHTMLElement startClosestElement;
                    mp1.CurrentScope(out startClosestElement);
                    IHTMLElement endClosestElement;
                    mp2.CurrentScope(out endClosestElement);

                    var startDOMNode = (IHTMLDOMNode) startClosestElement;

                    string nodeName = startDOMNode.nodeName.ToLowerInvariant();
                    string startTag = string.Format("<{0}", nodeName);
                    string endTag = string.Format("</{0}>", nodeName);

                    // Example: nodeName "p" gives startTag "<p" and endTag "</p>"; a selection "<p
                    // class=x>Hi</p>" matches both ends.
                    if (HtmlEditorHelper.IsBlockTag(nodeName) && StringHelper.Left(truncatedLowerSelectedText, startTag.Length) == startTag && StringHelper.Right(truncatedLowerSelectedText, endTag.Length) == endTag)
                    {
                        var element2 = startClosestElement as IHTMLElement2;
                        if (element2 != null && element2.canHaveChildren)
                        {
                            string html = startClosestElement.innerHTML;
                            html = before + html + after;
                            startClosestElement.innerHTML = html;
                            return;
                        }
                    }
                    else
                    {
                        txt.pasteHTML(before + selectedText + after);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same steps as RemoveFormattingFromCurrentTextSelection: widen to words, delete,
        /// paste the stripped HTML.
        /// </summary>
        public void RemoveFormattingFromCurrentTextSelectionIntelli()
        {
            if (IsTextSelection)
            {
                var txt = CurrentSelectionText;
                if (txt != null)
                {
                    txt.expand("word");
                    string selectedText = txt.htmlText;
                    selectedText = HtmlEditorHelper.RemoveFormatting(selectedText);
                    txt.execCommand("Delete", false, null);
                    txt.pasteHTML(selectedText);
                }
            }
        }

        /// <summary>
        /// Makes a round trip through DocumentTextBody, so the full getter and setter steps apply,
        /// including persisting temporary images.
        /// </summary>
        public void RemoveAllFormattingIntelli()
        {
            string documentText = DocumentTextBody;
            documentText = HtmlEditorHelper.RemoveFormatting(documentText);
            DocumentTextBody = documentText;
        }

        #endregion

        /// <summary>
        /// HTML comments and absolute formatting are stripped from clipboard text before it is
        /// inserted.
        /// </summary>
        private static string OnPrePasteText(string selectedText)
        {
            selectedText = HtmlEditorHelper.RemoveHtmlComments(selectedText);
            selectedText = HtmlEditorHelper.RemoveAbsoluteFormat(selectedText);
            return selectedText;
        }

        #region Events

        /// <summary>
        /// Reagiert auf ein Enter, um die eingestellte Enter-Behavior-Operation durchzuführen
        /// </summary>
        /// <returns></returns>
        private bool handleEnterKey()
        {
            WebBrowserEditEnterMode mode = MainHost.Current.WebProject.Settings.WebBrowserEditEnterMode;
            switch (mode)
            {
                case WebBrowserEditEnterMode.Standard:

                    // The current tick count serves as a temporary id, so the new br can be found
                    // among existing elements right after it is pasted.
                    long uniqueID = DateTime.Now.Ticks;

                    InsertHtmlAtCurrentSelection(string.Format("<br id=\"{0}\" />", uniqueID));

                    HtmlElement htmlElement = Document.GetElementById(uniqueID.ToString());

                    mshtml.IHTMLElement element = (mshtml.IHTMLElement)htmlElement.DomElement;
                    // The id is removed again so it does not end up in the saved HTML.
                    element.removeAttribute("id", 1);

                    var txt = CurrentSelectionText;
                    // Collapses the current selection to its start and selects it, leaving a plain
                    // caret instead of a range.
                    txt.collapse(true);
                    txt.select();

                    return true;

                case WebBrowserEditEnterMode.Dml:
                    return false;

                default:
                    throw new ArgumentOutOfRangeException();

            }
        }

        /// <summary>
        /// Reagiert auf ein Tab-Taste im Editierfenster
        /// </summary>
        /// <param name="isShift"></param>
        /// <returns></returns>
        private bool handleTabKeyInsideTable(bool isShift)
        {
            if (CanTableCellProperties || CanAddTableRow)
            {
                if (IsControlSelection)
                {
                    if (!isShift && CanAddTableRow)
                    {
                        ExecuteTableAddTableRow();
                        return true;
                    }
                    return false;
                }

                int currentTableRowIndex = CurrentSelectionTableRowIndex;
                int currentTableColumnIndex = CurrentSelectionTableColumnIndex;
                int currentTableRowCount = CurrentSelectionTableRowCount;
                // The column count comes from the caret's own row, so rows with different cell
                // counts are handled row by row.
                int currentTableColumnCount = CurrentSelectionTableColumnCount;


                if (isShift)
                {
                    if (currentTableColumnIndex == 0 && currentTableRowIndex == 0)
                    {
                        return false;
                    }
                    if (currentTableColumnIndex > 0)
                    {
                        var tableRow1 = CurrentSelectionTableRow;
                        // IHTMLElementCollection.item takes a name-or-index and an index; both
                        // arguments get the same position here.
                        var element1 = (IHTMLElement) tableRow1.cells.item(currentTableColumnIndex - 1, currentTableColumnIndex - 1);
                        MoveCaretToElement(element1);
                        return true;
                    }
                    else
                    {
                        var table2 = CurrentSelectionTable as IHTMLTable;
                        var tableRow2 = table2.rows.item(currentTableRowIndex - 1, currentTableRowIndex - 1) as IHTMLTableRow;
                        var element2 = tableRow2.cells.item(tableRow2.cells.length - 1, tableRow2.cells.length - 1) as IHTMLElement;
                        MoveCaretToElement(element2);
                        return true;
                    }
                }
                if (currentTableColumnIndex < currentTableColumnCount - 1)
                {
                    var tableRow3 = CurrentSelectionTableRow;
                    var element3 = tableRow3.cells.item(currentTableColumnIndex + 1, currentTableColumnIndex + 1) as IHTMLElement;
                    MoveCaretToElement(element3);
                    return true;
                }
                else if (currentTableColumnIndex == currentTableColumnCount - 1 && currentTableRowIndex < currentTableRowCount - 1)
                {
                    var table4 = CurrentSelectionTable as IHTMLTable;
                    var tableRow4 = table4.rows.item(currentTableRowIndex + 1, currentTableRowIndex + 1) as IHTMLTableRow;
                    var element4 = tableRow4.cells.item(0, 0) as IHTMLElement;
                    MoveCaretToElement(element4);
                    return true;
                }
                else
                {
                    ExecuteTableAddTableRow();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the link that holds or equals the current text range, selected in the document.
        /// With nothing found it returns the current selected element, which need not be an anchor,
        /// so callers check the tag. It returns null when the caret is on nothing but whitespace.
        /// </summary>
        private IHTMLElement GetAnchorElement()
        {
            bool hasRepositioned = false;
            var txt = CurrentSelectionText;
            string truncatedText;
            if (txt != null)
            {
                truncatedText = txt.text;
                // An empty text range means a bare caret; it is widened by one character to see
                // what is under it.
                if (string.IsNullOrEmpty(truncatedText))
                {
                    // Ist man direkt auf einem Link dann ist die Selektion leer,
                    // wenn man die Explorer-Funktion benutzt

                    txt.expand("character");
                    truncatedText = txt.htmlText;
                    if (truncatedText == null)
                    {
                        truncatedText = string.Empty;
                    }
                    truncatedText = truncatedText.Trim();
                    truncatedText = truncatedText.ToLowerInvariant();
                    // A caret next to nothing or only a non-breaking space has nothing to link, so
                    // null ends the search early.
                    if (truncatedText == "&nbsp;" || string.IsNullOrEmpty(truncatedText))
                    {
                        // da muss auch nichts weitergesucht werden, weil eben wirklich nichts da ist
                        return null;
                    }

                    // Widened to the whole word and cut back to no trailing whitespace; the start
                    // then moves one character to the left before the links are compared.
                    txt.expand("word");
                    ReposTxtRange(txt);

                    hasRepositioned = true;

                    txt.moveStart("character", -1);
                }
            }

            var body = DomDocument.body as IHTMLBodyElement;
            var bodyTextRange = body.createTextRange();
            // Checks each document link in order and returns the first whose text contains or
            // equals the selection; a null item ends the scan.
            for (int i = 0; i < DomDocument.links.length; ++i)
            {
                var anchor = DomDocument.links.item(i, i) as IHTMLAnchorElement;
                if (anchor == null)
                {
                    break;
                }

                var element = anchor as IHTMLElement;

                bodyTextRange.moveToElementText(element);

                if (txt != null)
                {
                    if (txt.inRange(bodyTextRange) || txt.isEqual(bodyTextRange))
                    {
                        bodyTextRange.select();
                        return anchor as IHTMLElement;
                    }
                }
            }

            // Trims the selection's trailing whitespace if that was not done above, before falling
            // back to the current element.
            if (!hasRepositioned)
            {
                if (txt != null)
                {
                    ReposTxtRange(txt);
                }
            }

            return GetCurrentSelectedElement();
        }

        /// <summary>
        /// Walks up from the common parent of the control selection, such as an image, to the
        /// nearest enclosing &lt;a&gt;; null when there is none.
        /// </summary>
        private IHTMLElement TryGetControlSelectionAnchor()
        {
            var ctrlRange = CurrentSelectionControl;
            var eleParent = ctrlRange.commonParentElement();
            while (eleParent != null)
            {
                string tag = eleParent.tagName.ToLowerInvariant();
                if (tag == "a")
                {
                    return eleParent;

                }
                eleParent = eleParent.parentElement;
            }
            return null;
        }

        /// <summary>
        /// Moves the range end back by the length of the trailing whitespace and selects the range.
        /// Example: the text "word  " has length 6 and trims to 4, so moveEnd is called with -2.
        /// </summary>
        private static void ReposTxtRange(IHTMLTxtRange txt)
        {
            string end = txt.text;

            string fullText = txt.text;

            if (end == null) end = string.Empty;
            if (fullText == null) fullText = string.Empty;

            end = end.TrimEnd();

            if (fullText != end)
            {
                txt.moveEnd("character", end.Length - fullText.Length);
            }


            txt.select();
        }

        /// <summary>
        /// Does nothing when the selection cannot take a link. With no anchor found, the dialog's
        /// visual name is inserted and linked. With an existing &lt;a&gt;, it is edited, or removed
        /// when href and target come back empty. Otherwise CreateLink is applied to the current
        /// selection. A canceled dialog, or empty href and target for a new link, leaves the
        /// document unchanged.
        /// </summary>
        public void FormatHyperlink()
        {
            if (IsCurrentSelectionHyperlinkPossible)
            {
                var anchorElement = GetAnchorElement();

                if (anchorElement == null)
                {
                    string name;
                    string href = string.Empty;
                    string target = string.Empty;
                    bool nofollow = false;
                    bool success = ShowHyperLinkDialog(out name, ref href, ref target, ref nofollow);
                    if (success)
                    {
                        if (string.IsNullOrEmpty(href) && string.IsNullOrEmpty(target))
                        {
                            return;
                        }

                        var txt = CurrentSelectionText;
                        txt.pasteHTML(name);
                        // Moves the range start back over the pasted name and selects it, so
                        // CreateLink wraps exactly the inserted text.
                        txt.moveStart("Character", -name.Length);
                        txt.select();
                        txt.execCommand("CreateLink", false, href);

                        anchorElement = GetCurrentSelectedElement();
                        var anchor = (IHTMLAnchorElement)anchorElement;
                        anchor.href = href;
                        if (!string.IsNullOrEmpty(target))
                        {
                            anchor.target = target;
                        }
                        if (nofollow)
                        {
                            anchor.rel = "nofollow";
                        }

                        UpdateUI();

                        return;
                    }
                }
                else
                {
                    bool isControlSelection = false;
                    // For a control selection such as an image, an enclosing <a> takes the place
                    // of the element found by GetAnchorElement.
                    if (IsControlSelection)
                    {
                        isControlSelection = true;
                        var eleParent = TryGetControlSelectionAnchor();
                        if (eleParent != null)
                        {
                            anchorElement = eleParent;
                        }
                    }

                    string tag = anchorElement.tagName.ToLowerInvariant();
                    if (tag == "a")
                    {
                        var anchor = (IHTMLAnchorElement) anchorElement;
                        string name;
                        string href = anchor.href;
                        string target = anchor.target;
                        // Case-insensitive, but the whole rel must equal "nofollow"; "nofollow
                        // noopener" reads as false.
                        bool nofollow = anchor.rel != null && anchor.rel.ToLowerInvariant() == "nofollow";
                        bool success = ShowHyperLinkDialog(out name, ref href, ref target, ref nofollow);
                        if (success)
                        {
                            if (string.IsNullOrEmpty(href) && string.IsNullOrEmpty(target))
                            {
                                Document.ExecCommand("UnLink", false, null);
                            }
                            else
                            {
                                href = HtmlEditorHelper.GetWellFormedUrl(href);

                                anchor.href = href;
                                anchor.target = (target != string.Empty ? target : string.Empty);
                                // The rel attribute gets "nofollow" or null, so turning the option
                                // off in the dialog clears it.
                                anchor.rel = (nofollow ? "nofollow" : null);

                                // A text link that has no visible text shows its href as text; for
                                // a control selection the element's content is left alone.
                                if (!isControlSelection)
                                {
                                    string innerText = anchorElement.innerText;
                                    if (string.IsNullOrEmpty(innerText))
                                    {
                                        anchorElement.innerText = anchor.href;
                                    }
                                }
                            }

                            UpdateUI();
                        }
                    }
                    else
                    {
                        string name;
                        string href = string.Empty;
                        string target = string.Empty;
                        bool nofollow = false;
                        bool success = ShowHyperLinkDialog(out name, ref href, ref target, ref nofollow);
                        if (success)
                        {
                            if (string.IsNullOrEmpty(href) && string.IsNullOrEmpty(target))
                            {
                                return;
                            }

                            Document.ExecCommand("CreateLink", false, href);

                            // After CreateLink the new anchor is looked up again, through the
                            // control selection or the current element; if that is not an anchor,
                            // no attributes are set.
                            anchorElement = IsControlSelection ? TryGetControlSelectionAnchor() : GetCurrentSelectedElement();

                            var anchor = anchorElement as IHTMLAnchorElement;
                            if (anchor != null)
                            {
                                anchor.href = href;
                                if (!string.IsNullOrEmpty(target))
                                {
                                    anchor.target = target;
                                }
                                if (nofollow)
                                {
                                    anchor.rel = "nofollow";
                                }
                            }

                            UpdateUI();
                        }
                    }

                    // Refocuses the document without moving the caret to the end.
                    SetDocumentFocus(false);
                }
            }
        }

        #region Document Focus

        /// <summary>
        /// Focuses the document and puts the caret at the end of the body.
        /// </summary>
        public void SetDocumentFocus()
        {
            SetDocumentFocus(true);
        }

        /// <summary>
        /// The DOM window is focused only on the first call; with lastPos the body's text range is
        /// collapsed to its end and selected.
        /// </summary>
        public void SetDocumentFocus(bool lastPos)
        {
            Focus();
            IHTMLWindow2 domWindow = DomDocument.parentWindow;
            if (domWindow != null && !_firstFocus)
            {
                _firstFocus = true;
                domWindow.focus();
            }
            if (lastPos)
            {
                var body = (IHTMLBodyElement) DomDocument.body;
                IHTMLTxtRange range = body.createTextRange();
                range.collapse(false);
                range.select();
            }
        }

        #endregion

        #endregion

        #region Helpers to decide for operation possibilities

        /// <summary>
        /// True for a bare caret. For a range, it walks the markup from the selection start to its
        /// end and returns false when the begin or end of a container element lies inside the
        /// range, or when more than one &lt;a&gt; is entered or exited. Example: a selection
        /// spanning two links enters "a" twice, so the result is false.
        /// </summary>
        private bool IsCurrentSelectionHyperlinkPossible
        {
            get
            {
                if (IsNoneSelection)
                {
                    return true;
                }

                IMarkupPointer selectionMPStart, selectionMPEnd;
                GetCurrentSelection(out selectionMPStart, out selectionMPEnd);

                IMarkupPointer startCopy = selectionMPStart;

                var mp1 = (selectionMPStart as IMarkupPointer2);
                var mp2 = (selectionMPEnd as IMarkupPointer2);
                var mpCopy = (startCopy as IMarkupPointer2);

                var containerTagsInRange = new Dictionary<string, int>();
                var noScopeTagsInRange = new Dictionary<string, int>();

                int start, end, curr;
                mp1.GetMarkupPosition(out start);
                mp2.GetMarkupPosition(out end);
                mpCopy.GetMarkupPosition(out curr);

                // Each right call with BOOL_TRUE moves the pointer past the next token and reports
                // its context and element; the loop runs until the pointer is past the selection
                // end.
                while (compareLte(startCopy, selectionMPEnd))
                {
                    // von links nach rechts
                    _MARKUP_CONTEXT_TYPE context;
                    IHTMLElement element;
                    int hr = -1;
                    ushort tagLen;
                    startCopy.right(NativeMethods.BOOL_TRUE, out context, out element, ref hr, out tagLen);
                    if (element != null)
                    {
                        string tag = element.tagName.ToLowerInvariant();

                        // No-scope elements have no begin and end, so only scoped elements are
                        // tested for crossing the selection boundary.
                        if (context != _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_NoScope)
                        {
                            bool elementStartsWithin = StartsElementInsideRange(element, selectionMPStart, selectionMPEnd);
                            bool elementEndsWithin = EndsElementInsideRange(element, selectionMPStart, selectionMPEnd);

                            if (HtmlEditorHelper.IsContainerTag(tag))
                            {
                                if (elementStartsWithin || elementEndsWithin)
                                    return false;
                            }
                        }

                        // Despite its name, noScopeTagsInRange counts ExitScope events; both
                        // dictionaries count per lower-cased tag name.
                        switch (context)
                        {
                            case _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_EnterScope:
                                if (!containerTagsInRange.ContainsKey(tag)) containerTagsInRange[tag] = 0;
                                containerTagsInRange[tag]++;
                                break;
                            case _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_ExitScope:
                                if (!noScopeTagsInRange.ContainsKey(tag)) noScopeTagsInRange[tag] = 0;
                                noScopeTagsInRange[tag]++;
                                break;
                        }
                    }

                    mp1.GetMarkupPosition(out start);
                    mp2.GetMarkupPosition(out end);
                    mpCopy.GetMarkupPosition(out curr);
                }

                bool containsMoreThanOneLink = (containerTagsInRange.ContainsKey("a") && containerTagsInRange["a"] > 1) || (noScopeTagsInRange.ContainsKey("a") && noScopeTagsInRange["a"] > 1);
                if (containsMoreThanOneLink)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Places a new pointer just inside the element's start tag and tests whether it lies
        /// between mp1 and mp2, both ends included.
        /// </summary>
        private bool StartsElementInsideRange(IHTMLElement element, IMarkupPointer mp1, IMarkupPointer mp2)
        {
            var mpServ = DomDocument as IMarkupServices;

            IMarkupPointer mp;
            mpServ.CreateMarkupPointer(out mp);
            mp.MoveAdjacentToElement(element, _ELEMENT_ADJACENCY.ELEM_ADJ_AfterBegin);

            return compareGte(mp, mp1) && compareLte(mp, mp2);
        }

        /// <summary>
        /// Same test as StartsElementInsideRange, with the pointer just before the element's end
        /// tag.
        /// </summary>
        private bool EndsElementInsideRange(IHTMLElement element, IMarkupPointer mp1, IMarkupPointer mp2)
        {
            var mpServ = DomDocument as IMarkupServices;

            IMarkupPointer mp;
            mpServ.CreateMarkupPointer(out mp);
            mp.MoveAdjacentToElement(element, _ELEMENT_ADJACENCY.ELEM_ADJ_BeforeEnd);

            return compareGte(mp, mp1) && compareLte(mp, mp2);
        }

        /// <summary>
        /// Turns a markup position at the start of the element's content into a display position
        /// and moves and shows the caret there; a null element is ignored.
        /// </summary>
        private void MoveCaretToElement(IHTMLElement element)
        {
            if (element != null)
            {
                var ms = (IMarkupServices)DomDocument;
                IMarkupPointer mp;
                ms.CreateMarkupPointer(out mp);
                var mp2 = (IMarkupPointer2) mp;
                mp2.MoveToContent(element, NativeMethods.BOOL_TRUE);

                var ds = (IDisplayServices) DomDocument;
                IDisplayPointer dp;
                ds.CreateDisplayPointer(out dp);
                dp.MoveToMarkupPointer(mp, null);

                IHTMLCaret caret;
                ds.GetCaret(out caret);
                caret.MoveCaretToPointer(dp, NativeMethods.BOOL_TRUE, _CARET_DIRECTION.CARET_DIRECTION_SAME);
                caret.Show(NativeMethods.BOOL_TRUE);
            }
        }

        /// <summary>
        /// For a table selection the selected table itself is returned. Otherwise it walks up from
        /// the first selected control or the text range's parent to the nearest &lt;table&gt;,
        /// which is the innermost one for nested tables. The result is null outside any table.
        /// </summary>
        private IHTMLTable2 CurrentSelectionTable
        {
            get
            {
                IHTMLElement eleParent;
                if (IsTableSelection)
                {
                    var ctrlRange = CurrentSelectionControl;

                    var selectedElement = ctrlRange.item(0);
                    return selectedElement as IHTMLTable2;
                }
                if (IsControlSelection)
                {
                    var ctrlRange = CurrentSelectionControl;
                    eleParent = ctrlRange.item(0);
                }
                else
                {
                    var txt = CurrentSelectionText;
                    eleParent = txt.parentElement();
                }
                while (eleParent != null)
                {
                    var tag = eleParent.tagName.ToLowerInvariant();
                    if (tag == "table")
                    {
                        return eleParent as IHTMLTable2;
                    }
                    eleParent = eleParent.parentElement;
                }
                return null;
            }
        }

        private bool IsTableCurrentSelectionInsideTable
        {
            get
            {
                return CurrentSelectionTable != null;
            }
        }

        /// <summary>
        /// Null outside a table and for table or control selections; otherwise the nearest
        /// &lt;tr&gt; above the text range's parent.
        /// </summary>
        private IHTMLTableRow CurrentSelectionTableRow
        {
            get
            {
                if (CurrentSelectionTable == null)
                    return null;

                if (IsTableSelection)
                {
                    return null;
                }
                if (IsControlSelection)
                {
                    return null;
                }
                IHTMLElement eleParent;
                if (IsControlSelection)
                {
                    var ctrlRange = CurrentSelectionControl;
                    eleParent = ctrlRange.item(0);
                }
                else
                {
                    var txt = CurrentSelectionText;
                    eleParent = txt.parentElement();
                }
                while (eleParent != null)
                {
                    var tag = eleParent.tagName.ToLowerInvariant();
                    if (tag == "tr")
                    {
                        return eleParent as IHTMLTableRow;
                    }
                    eleParent = eleParent.parentElement;
                }
                return null;
            }
        }

        /// <summary>
        /// Null outside a table and for table or control selections; otherwise the nearest
        /// &lt;td&gt; or &lt;th&gt; above the text range's parent.
        /// </summary>
        private IHTMLTableCell CurrentSelectionTableCell
        {
            get
            {
                if (CurrentSelectionTable == null)
                    return null;

                if (IsTableSelection)
                {
                    return null;
                }
                if (IsControlSelection)
                {
                    return null;
                }
                IHTMLElement eleParent;
                if (IsControlSelection)
                {
                    var ctrlRange = CurrentSelectionControl;
                    eleParent = ctrlRange.item(0);
                }
                else
                {
                    var txt = CurrentSelectionText;
                    eleParent = txt.parentElement();
                }
                while (eleParent != null)
                {
                    var tag = eleParent.tagName.ToLowerInvariant();
                    if (tag == "th" || tag == "td")
                    {
                        return eleParent as IHTMLTableCell;
                    }
                    eleParent = eleParent.parentElement;
                }
                return null;
            }
        }


        /// <summary>
        /// Never null: outside a table it is empty. Inside, it collects every td or th whose start
        /// tag is passed while walking the selection. When there is none, for example a caret
        /// inside one cell, it returns the nearest enclosing cell.
        /// </summary>
        private IHTMLTableCell[] CurrentSelectionTableCells
        {
            get
            {
                var tableCells = new List<IHTMLTableCell>();

                if (CurrentSelectionTable != null)
                {
                    IMarkupPointer selectionMPStart, selectionMPEnd;
                    GetCurrentSelection(out selectionMPStart, out selectionMPEnd);

                    IMarkupPointer startCopy = selectionMPStart;

                    while (compareLte(startCopy, selectionMPEnd))
                    {
                        // von links nach rechts
                        _MARKUP_CONTEXT_TYPE context;
                        IHTMLElement element;
                        int hr = -1;
                        ushort tagLen;
                        startCopy.right(NativeMethods.BOOL_TRUE, out context, out element, ref hr, out tagLen);
                        if (element != null)
                        {
                            if (context == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_EnterScope)
                            {
                                string tag = element.tagName.ToLowerInvariant();
                                if (tag == "th" || tag == "td")
                                {
                                    tableCells.Add(element as IHTMLTableCell);
                                }
                            }
                        }
                    }

                    if (tableCells.Count <= 0)
                    {
                        IHTMLElement element1;
                        if (IsControlSelection)
                        {
                            var ctrlRange = CurrentSelectionControl;
                            element1 = ctrlRange.item(0);
                        }
                        else
                        {
                            var txt = CurrentSelectionText;
                            element1 = txt.parentElement();
                        }

                        while (element1 != null)
                        {
                            string tag = element1.tagName.ToLowerInvariant();
                            if (tag == "th" || tag == "td")
                            {
                                tableCells.Add(element1 as IHTMLTableCell);
                                break;
                            }
                            element1 = element1.parentElement;
                        }
                    }
                }

                return tableCells.ToArray();
            }
        }


        /// <summary>
        /// Row position as MSHTML counts it within the whole table; -1 when the caret is in no row,
        /// which callers check before deleting.
        /// </summary>
        private int CurrentSelectionTableRowIndex
        {
            get
            {

                var tableRow = CurrentSelectionTableRow;
                if (tableRow == null)
                {
                    return -1;
                }
                return tableRow.rowIndex;
            }
        }

        /// <summary>
        /// Cell position within the caret's row, not a visual column when cells span; -1 when not
        /// in a cell.
        /// </summary>
        private int CurrentSelectionTableColumnIndex
        {
            get
            {
                var tableCell = CurrentSelectionTableCell;
                if (tableCell == null)
                {
                    return -1;
                }
                return tableCell.cellIndex;
            }
        }

        /// <summary>
        /// Row count of the current table; 0 outside a table or when the table has no rows
        /// collection.
        /// </summary>
        private int CurrentSelectionTableRowCount
        {
            get
            {
                var tbl = CurrentSelectionTable as IHTMLTable;
                if (tbl == null)
                    return 0;

                var rows = tbl.rows;
                if (rows == null)
                    return 0;

                return rows.length;
            }
        }

        /// <summary>
        /// Cell count of the caret's row, which can differ between rows; 0 outside a row.
        /// </summary>
        private int CurrentSelectionTableColumnCount
        {
            get
            {
                var tableRow = CurrentSelectionTableRow;
                if (tableRow == null)
                {
                    return 0;
                }
                var cells = tableRow.cells;
                if (cells == null)
                    return 0;

                return cells.length;
            }
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Whitespace-only text is returned unchanged without creating a checker; otherwise a
        /// SpellChecker is created, configured and disposed within this one call.
        /// </summary>
        public static string ExecuteSpellCheck(Form parentWindow, string textToSpellCheck, string language2, bool notifyUserOnFinish)
        {
            string spellCheckTest = textToSpellCheck.Trim();
            if (string.IsNullOrEmpty(spellCheckTest))
                return textToSpellCheck;

            using (var spellChecker = new SpellChecker(parentWindow))
            {
                spellChecker.SetTwoLetterDictionaryLanguage(language2);
                spellChecker.NotifyUserOnFinish = notifyUserOnFinish;
                return spellChecker.SpellCheckHtmlText(textToSpellCheck);
            }
        }

        public void ExecuteSpellCheck(bool notifyUserOnFinish)
        {
            // Reading DocumentTextBody persists temporary images and applies the output steps, so
            // the check runs on the HTML that would be saved.
            string content = DocumentTextBody;

            var documentText = ExecuteSpellCheck(FindForm(), content, Language2, notifyUserOnFinish);
            // The document is marked modified and rewritten only when the check changed something,
            // because writing goes through the setter's image-link steps.
            if (content != documentText)
            {
                ((IModifyAware)this).IsModified = true;
                DocumentTextBody = documentText;
            }

            UpdateUI();
        }

        public bool CanSpellCheck
        {
            get
            {
                // Needs the licensed spell-check feature and the WYSIWYG view, since the check
                // reads and writes the browser body.
                return MainHost.Current.LicenseManager.HasFeature(FeatureTypes.Spellcheck) && !IsSourceView;
            }
        }

        #endregion

        #region Edit Events


        public void ExecuteCut()
        {
            Document.ExecCommand("Cut", false, null);
        }

        public void ExecuteDelete()
        {
            Document.ExecCommand("Delete", false, null);
        }

        /// <summary>
        /// Can members ask MSHTML whether the command is enabled and Is members cast
        /// queryCommandValue to bool; all return false in source view. The Execute members that
        /// follow send the command to the document as they stand.
        /// </summary>
        public bool CanCut
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("Cut");
            }
        }

        public bool IsCut
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("Cut");
            }
        }

        public void ExecuteCopy()
        {
            Document.ExecCommand("Copy", false, null);
        }

        public bool CanCopy
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("Copy");
            }
        }

        public bool IsCopy
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("Copy");
            }
        }

        /// <summary>
        /// A control selection such as an image is deleted first, so the paste replaces it.
        /// </summary>
        public void ExecutePaste()
        {
            if (IsControlSelection)
            {
                if (Document != null)
                    Document.ExecCommand("Delete", false, null);
            }

            string htmlToInsert;
            if (Clipboard.ContainsImage())
            {
                Image image = Clipboard.GetImage();
                if (image == null)
                {
                    return;
                }

                // The clipboard image is saved to a temporary file with an extension suggested
                // from the image. The file is listed before it is written, so Cleanup can delete
                // it even if writing stops partway.
                FileInfo imageTempFileName = PathHelper.GetTempFileName(ImageHelper.SuggestFileExtension(image));
                var persistEntry = new PersistMapItem();
                persistEntry.TemporaryFilePath = imageTempFileName;
                persistEntry.HasPersisted = false;
                _temporaryImagePathsToCleanUp.Add(persistEntry);

                ImageHelper.SaveImage(image, imageTempFileName.FullName);

                int imageBorder = DefaultImageBorderSize;

                // The image goes in as a paragraph whose img src is the temporary file URL, the
                // same string later used as the _replaceMap key, with the configured default
                // border.
                htmlToInsert = string.Format("<p><img src=\"{0}\" border=\"{1}\" /></p>", ProducerPathHelper.ConvertFilePathToFileUrl(imageTempFileName.FullName), imageBorder);
            }
            else
            {
                // Prefers the clipboard's HTML text and falls back to plain text when that is
                // empty; either one is cleaned by OnPrePasteText.
                htmlToInsert = ClipboardHtmlText;
                if (string.IsNullOrEmpty(htmlToInsert))
                {
                    htmlToInsert = Clipboard.GetText();
                }
                htmlToInsert = OnPrePasteText(htmlToInsert);
            }

            var txt = CurrentSelectionText;
            txt.pasteHTML(htmlToInsert);
        }

        public bool CanPaste
        {
            get
            {
                // A clipboard image also enables paste, since ExecutePaste handles images itself
                // even when the browser's own paste command is disabled.
                if (IsSourceView)
                {
                    return false;
                }
                if (DomDocument.queryCommandEnabled("Paste"))
                    return true;
                if (Clipboard.ContainsImage())
                    return true;
                return false;
            }
        }

        public bool IsPaste
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("Paste");
            }
        }

        public void ExecuteBold()
        {
            Document.ExecCommand("Bold", false, null);
        }

        public bool CanBold
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("Bold");
            }
        }

        public bool IsBold
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("Bold");
            }
        }

        public void ExecuteItalic()
        {
            Document.ExecCommand("Italic", false, null);
        }

        public bool CanItalic
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("Italic");
            }
        }

        public bool IsItalic
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("Italic");
            }
        }

        public void ExecuteUnderline()
        {
            Document.ExecCommand("Underline", false, null);
        }

        public bool CanUnderline
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("Underline");
            }
        }

        public bool IsUnderline
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("Underline");
            }
        }

        public void ExecuteStrikethrough()
        {
            Document.ExecCommand("Strikethrough", false, null);
        }

        public bool CanStrikethrough
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("Strikethrough");
            }
        }

        public bool IsStrikethrough
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("Strikethrough");
            }
        }

        public void ExecuteSuperscript()
        {
            Document.ExecCommand("Superscript", false, null);
        }

        public bool CanSuperscript
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("Superscript");
            }
        }

        public bool IsSuperscript
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("Superscript");
            }
        }

        public void ExecuteSubscript()
        {
            Document.ExecCommand("Subscript", false, null);
        }

        public bool CanSubscript
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("Subscript");
            }
        }

        public bool IsSubscript
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("Subscript");
            }
        }

        public void ExecuteOrderedList()
        {
            Document.ExecCommand("InsertOrderedList", false, null);
        }

        public bool CanOrderedList
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("InsertOrderedList");
            }
        }

        public bool IsOrderedList
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("InsertOrderedList");
            }
        }

        public void ExecuteUnorderedList()
        {
            Document.ExecCommand("InsertUnorderedList", false, null);
        }

        public bool CanUnorderedList
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("InsertUnorderedList");
            }
        }

        public bool IsUnorderedList
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("InsertUnorderedList");
            }
        }

        public void ExecuteOutdent()
        {
            Document.ExecCommand("Outdent", false, null);
        }

        public bool CanOutdent
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("Outdent");
            }
        }

        public bool IsOutdent
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("Outdent");
            }
        }

        public void ExecuteIndent()
        {
            Document.ExecCommand("Indent", false, null);
        }

        public bool CanIndent
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("Indent");
            }
        }

        public bool IsIndent
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("Indent");
            }
        }

        public void ExecuteJustifyLeft()
        {
            Document.ExecCommand("JustifyLeft", false, null);
        }

        public bool CanJustifyLeft
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("JustifyLeft");
            }
        }

        public bool IsJustifyLeft
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("JustifyLeft");
            }
        }

        public void ExecuteJustifyCenter()
        {
            Document.ExecCommand("JustifyCenter", false, null);
        }

        public bool CanJustifyCenter
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("JustifyCenter");
            }
        }

        public bool IsJustifyCenter
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("JustifyCenter");
            }
        }

        public void ExecuteJustifyRight()
        {
            Document.ExecCommand("JustifyRight", false, null);
        }

        public void ExecuteSelectAll()
        {
            Document.ExecCommand("SelectAll", false, null);
        }

        public bool CanJustifyRight
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("JustifyRight");
            }
        }

        public bool IsJustifyRight
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("JustifyRight");
            }
        }

        public bool CanInsertHyperlink
        {
            get
            {
                // Relies on IsCurrentSelectionHyperlinkPossible, which walks the markup, so the
                // answer reflects links and containers inside the selection.
                return !IsSourceView && IsCurrentSelectionHyperlinkPossible;
            }
        }

        public bool CanRemoveHyperlink
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("Unlink");
            }
        }

        public bool IsHyperlink
        {
            get
            {
                return false;
            }
        }

        public bool CanUndo
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("Undo");
            }
        }

        public void ExecuteUndo()
        {
            Document.ExecCommand("Undo", false, null);
        }

        public bool CanRedo
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("Redo");
            }
        }

        public void ExecuteRedo()
        {
            Document.ExecCommand("Redo", false, null);
        }

        public bool IsSourceView
        {
            get
            {
                return _isSourceViewActive;
            }
        }

        public bool CanSwitchToHtmlSource
        {
            get
            {
                return !IsSourceView;
            }
        }

        public bool CanToggleSourceView
        {
            get
            {
                // Unlike the other Can members this stays true in source view, so the user can
                // always switch back.
                return true;
            }
        }

        public void ToggleSourceView()
        {
            SwitchSourceView(!IsSourceView);
        }

        /// <summary>
        /// Works on whichever view is active and writes back only when the text changed.
        /// </summary>
        public void ExecuteReplaceNonBreakingSpacesWithWhiteSpaces()
        {
            if (IsSourceView)
            {
                string currentHtml = _sourceView.Text;
                string html = HtmlCleanupController.ReplaceNbsp(currentHtml);
                if (currentHtml != html)
                {
                    _sourceView.Text = html;
                }
            }
            else
            {
                string currentHtml = base.DocumentTextBody;
                string html = HtmlCleanupController.ReplaceNbsp(currentHtml);
                if (currentHtml != html)
                {
                    base.DocumentTextBody = html;
                }
            }
        }

        /// <summary>
        /// Does nothing when the view is already in the requested state. The flag is set first, and
        /// both texts get their temporary image URLs replaced before the switch.
        /// </summary>
        public void SwitchSourceView(bool on)
        {
            if (IsSourceView != on)
            {
                _isSourceViewActive = on;

                string html = base.DocumentTextBody;
                string syntaxText = _sourceView == null ? string.Empty : _sourceView.Text;

                html = ReplaceTemporaryImagePaths(html);
                syntaxText = ReplaceTemporaryImagePaths(syntaxText);

                if (on)
                {
                    // The source editor is created the first time it is needed, with this
                    // control's bounds, parent, anchor and dock, so it takes the browser's place
                    // on screen.
                    if (_sourceView == null)
                    {
                        _sourceView = new SyntaxColoringEditorControl();
                        _sourceView.Bounds = Bounds;
                        _sourceView.Parent = Parent;
                        _sourceView.Anchor = Anchor;
                        _sourceView.Dock = Dock;
                        _sourceView.Initialize();
                    }


                    Visible = false;
                    html = HtmlCleanupController.PreserveServerTags(html);
                    html = HtmlCleanupController.CheckMakeXHtmlConform(html);
                    // The source editor is rewritten only when the conformed HTML differs from
                    // what it already holds.
                    if (html != syntaxText)
                    {
                        _sourceView.Text = checkTrim(html);
                    }
                    _sourceView.Enabled = true;
                    _sourceView.Visible = true;
                    _sourceView.Focus();
                }
                else
                {
                    Visible = true;
                    _sourceView.Enabled = false;
                    _sourceView.Visible = false;

                    // When switching back, the browser body is rewritten only when the source text
                    // differs; the caret is then shown again in the document.
                    if (html != syntaxText)
                    {
                        base.DocumentTextBody = syntaxText;
                    }

                    Focus();
                    var ds = (IDisplayServices) DomDocument;
                    IHTMLCaret caret;
                    ds.GetCaret(out caret);
                    caret.Show(NativeMethods.BOOL_TRUE);
                }

                UpdateUI();
            }
        }

        /// <summary>
        /// Null and empty strings are returned as they are, since Trim on null would throw.
        /// </summary>
        private static string checkTrim(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            return text.Trim();
        }


        public void ExecuteRemoveHyperLink()
        {
            Document.ExecCommand("Unlink", false, null);
        }

        public void ExecuteInsertImage()
        {
            // The dialog starts on a new asset of the current project; the image is inserted only
            // when the dialog returns OK, reports WasClosedWithOK and gives back an asset.
            var webImageAsset = new WebImageAsset(MainHost.Current.WebProject);

            using (var form = new AssetManagementImagesFormNew())
            {
                form.SelectedAsset = webImageAsset;
                form.SelectionMode = AssetSelectionMode.SingleSelect;
                if (form.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    if (form.WasClosedWithOK)
                    {
                        webImageAsset = form.SelectedAsset;
                        if (webImageAsset != null)
                        {
                            string htmlCode = GetImageToInsertHtmlCode(webImageAsset);
                            InsertHtmlAtCurrentSelection(htmlCode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read from the project's global attribute "htmleditor_defaultimagebordersize"; a missing
        /// or empty value gives 0.
        /// </summary>
        internal static int DefaultImageBorderSize
        {
            get
            {
                WebProject project = MainHost.Current.WebProject;
                string s = project.AttributeManager.LookupGlobalAttributeValue("htmleditor_defaultimagebordersize");
                int imageBorderSize = 0;
                if (!string.IsNullOrEmpty(s))
                {
                    imageBorderSize = Zeta.EnterpriseLibrary.Common.ConvertHelper.ToInt32(s);
                }
                return imageBorderSize;
            }
        }

        internal static string GetImageToInsertHtmlCode(FileInfo filePath)
        {
            return GetImageToInsertHtmlCode(filePath, null);
        }

        /// <summary>
        /// The template comes from the global attribute "htmleditor_defaultimagetoinserthtmlcode",
        /// or a built-in img tag when that is empty. {ImageBorder}, {ImageSource} and {ImageAlt}
        /// are then replaced. With the built-in template and border 0 the output contains
        /// border="0".
        /// </summary>
        internal static string GetImageToInsertHtmlCode(FileInfo filePath, WebImageAsset imageAsset)
        {
            WebProject project = MainHost.Current.WebProject;
            string formatString = project.AttributeManager.LookupGlobalAttributeValue("htmleditor_defaultimagetoinserthtmlcode");
            if (string.IsNullOrEmpty(formatString))
            {
                formatString = "<img src=\"{ImageSource}\" alt=\"{ImageAlt}\" title=\"{ImageAlt}\" border=\"{ImageBorder}\" />";
            }

            int imageBorder = DefaultImageBorderSize;

            formatString = formatString.Replace("{ImageBorder}", imageBorder.ToString());
            // The image source is the file's full file-system path, not a URL.
            formatString = formatString.Replace("{ImageSource}", filePath.FullName);
            if (EmptyHelper.IsNullOrEmpty(imageAsset))
            {
                formatString = formatString.Replace("{ImageAlt}", string.Empty);
            }
            else
            {
                // Without an asset the alt text is empty. With one, it is an expression in <$= $>
                // tags that looks up the asset's description by its UniqueID in braced "B" form.
                // The &quot; entities keep the inner quotes from ending the attribute value.
                string altCode = string.Format(@"<$=Context.Scope.CurrentWebProject.AssetManager.GetImageAssetDescriptionByUniqueID( &quot;{0}&quot; )$>", imageAsset.UniqueID.ToString("B"));
                formatString = formatString.Replace("{ImageAlt}", altCode);
            }

            return formatString;
        }

        internal static string GetImageToInsertHtmlCode(WebImageAsset imageAsset)
        {
            return GetImageToInsertHtmlCode(imageAsset.SourceFilePath, imageAsset);
        }

        /// <summary>
        /// A control selection is deleted first so the HTML replaces it, then the HTML is pasted at
        /// the text range.
        /// </summary>
        public void InsertHtmlAtCurrentSelection(string html)
        {
            if (IsControlSelection)
            {
                var ctrlRange = CurrentSelectionControl;
                ctrlRange.execCommand("Delete", false, null);
            }

            var txt = CurrentSelectionText;
            txt.pasteHTML(html);
        }

        /// <summary>
        /// Returns two new pointers around the selection. For no selection both sit at the caret;
        /// for text they are the range bounds, ordered so the start comes first; for a control
        /// selection they sit before the first and after the last selected element. Any other
        /// selection type leaves both at the start of the document.
        /// </summary>
        public void GetCurrentSelection(out IMarkupPointer selectionMPStart, out IMarkupPointer selectionMPEnd)
        {
            var elemCont = DomDocument as IMarkupContainer;
            var mpServ = DomDocument as IMarkupServices;

            mpServ.CreateMarkupPointer(out selectionMPStart);
            mpServ.CreateMarkupPointer(out selectionMPEnd);

            selectionMPStart.MoveToContainer(elemCont, NativeMethods.BOOL_TRUE);
            selectionMPEnd.MoveToContainer(elemCont, NativeMethods.BOOL_TRUE);

            IHTMLSelectionObject selection = DomDocument.selection;

            string type = selection.type.ToLowerInvariant();
            if (type == "none")
            {
                var dispServ = DomDocument as IDisplayServices;
                IHTMLCaret caret;
                dispServ.GetCaret(out caret);
                caret.MoveMarkupPointerToCaret(selectionMPStart);
                caret.MoveMarkupPointerToCaret(selectionMPEnd);

                selectionMPStart.SetGravity(_POINTER_GRAVITY.POINTER_GRAVITY_Right);
            }
            else if (type == "text")
            {
                IHTMLSelectionObject selection2 = DomDocument.selection;
                var rng = (IHTMLTxtRange) selection2.createRange();
                mpServ.MovePointersToRange(rng, selectionMPStart, selectionMPEnd);
                if (compareGt(selectionMPStart, selectionMPEnd))
                {
                    IMarkupPointer temp = selectionMPStart;
                    selectionMPStart = selectionMPEnd;
                    selectionMPEnd = temp;
                }

                selectionMPStart.SetGravity(_POINTER_GRAVITY.POINTER_GRAVITY_Right);
            }
            else if (type == "control")
            {
                IHTMLSelectionObject selection2 = DomDocument.selection;
                var ctrlRng = selection2.createRange() as IHTMLControlRange;
                if (ctrlRng != null && ctrlRng.length > 0)
                {
                    IHTMLElement elemStart = ctrlRng.item(0);
                    IHTMLElement elemEnd = ctrlRng.item(ctrlRng.length - 1);
                    selectionMPStart.MoveAdjacentToElement(elemStart, _ELEMENT_ADJACENCY.ELEM_ADJ_BeforeBegin);
                    selectionMPEnd.MoveAdjacentToElement(elemEnd, _ELEMENT_ADJACENCY.ELEM_ADJ_AfterEnd);
                }
            }
        }

        /// <summary>
        /// Null when the document has no elements; otherwise the text range's parent, or the common
        /// parent of the control selection when there is no text range.
        /// </summary>
        public IHTMLElement CurrentSelectedElement
        {
            get
            {
                if (DomDocument.all.length == 0)
                {
                    return null;
                }
                var txt = CurrentSelectionText;
                if (txt != null)
                {
                    return txt.parentElement();
                }
                var ctrlRange = CurrentSelectionControl;
                return ctrlRange.commonParentElement();
            }
        }

        public void ExecuteImageProperties()
        {
            var ctrlRange = CurrentSelectionControl;
            // Only the first selected control is passed on; if it is not an image, the form
            // receives null.
            var element = ctrlRange.item(0);
            var form = new HtmlEditorImagePropertiesForm();
            form.Element = element as IHTMLImgElement;

            form.ShowDialog(FindForm());
        }

        public bool CanImageProperties
        {
            get
            {
                return !IsSourceView && IsImageSelection;
            }
        }

        public bool CanStyle
        {
            get
            {
                return !IsSourceView;
            }
        }

        public bool CanInsertImage
        {
            get
            {
                return !IsSourceView;
            }
        }

        public bool CanInsertTable
        {
            get
            {
                return !IsSourceView;
            }
        }

        public void ExecuteInsertTable()
        {
            var form = new HtmlEditorTableNewForm();
            if (form.ShowDialog(FindForm()) == DialogResult.OK)
            {
                InsertHtmlAtCurrentSelection(form.Html);
            }
        }

        /// <summary>
        /// Inserts one row after the caret's row and puts the caret in its first cell when the
        /// helper returns the new row.
        /// </summary>
        public void ExecuteInsertTableRow()
        {
            var tbl = CurrentSelectionTable as IHTMLTable;
            if (tbl != null)
            {
                int curRowIndex = CurrentSelectionTableRowIndex;
                var tableRow = HtmlEditorTableNewForm.AddTableRowsAfterRow(tbl, curRowIndex, 1);
                if (tableRow != null)
                {
                    var cell = tableRow.cells.item(0, 0) as IHTMLTableCell;
                    MoveCaretToElement(cell as IHTMLElement);
                }
            }
        }

        /// <summary>
        /// Inserts one column after the caret's cell position, which is -1 when the caret is in no
        /// cell.
        /// </summary>
        public void ExecuteInsertTableColumn()
        {
            var tbl = CurrentSelectionTable as IHTMLTable;
            if (tbl != null)
            {
                int curColIndex = CurrentSelectionTableColumnIndex;
                HtmlEditorTableNewForm.AddTableColumnsAfterColumn(tbl, curColIndex, 1);
            }
        }

        /// <summary>
        /// Appends one row at the bottom and moves the caret to its first cell.
        /// </summary>
        public void ExecuteTableAddTableRow()
        {
            var tbl = CurrentSelectionTable as IHTMLTable;
            if (tbl != null)
            {
                var tableRow = HtmlEditorTableNewForm.AddTableRowsAtBottom(tbl, 1);
                MoveCaretToElement(tableRow.cells.item(0, 0) as IHTMLElement);
            }
        }

        public void ExecuteTableAddTableColumn()
        {
            var tbl = CurrentSelectionTable as IHTMLTable;
            if (tbl != null)
            {
                HtmlEditorTableNewForm.AddTableColumnsAtRight(tbl, 1);
            }
        }

        public void ExecuteTableProperties()
        {
            var tbl = CurrentSelectionTable as IHTMLTable;
            if (tbl != null)
            {
                using (var dlg = new HtmlEditorTableNewForm())
                {
                    dlg.Table = tbl;
                    dlg.ShowDialog(FindForm());
                }
            }
        }

        public void ExecuteTableDeleteRow()
        {
            var tbl = CurrentSelectionTable as IHTMLTable;
            var curRowIndex = CurrentSelectionTableRowIndex;

            if (tbl != null && curRowIndex != -1)
            {
                // Runs only when the caret's row index is known.
                tbl.deleteRow(curRowIndex);
            }
        }

        /// <summary>
        /// Deletes the cell at the caret's cell position from every row, so in rows with spanning
        /// cells the cell removed is the one at that position, not the same visual column.
        /// </summary>
        public void ExecuteTableDeleteColumn()
        {
            var tbl = CurrentSelectionTable as IHTMLTable;
            int curColIndex = CurrentSelectionTableColumnIndex;

            if (tbl != null && curColIndex != -1)
            {
                IHTMLElementCollection rows = tbl.rows;
                if (rows != null)
                {
                    for (int rowCounter = 0; rowCounter < rows.length; rowCounter++)
                    {
                        var row = rows.item(rowCounter, rowCounter) as IHTMLTableRow;
                        if (row != null)
                        {
                            row.deleteCell(curColIndex);
                        }
                    }
                }
            }
        }

        public void ExecuteTableDeleteTable()
        {
            var tbl = CurrentSelectionTable as IHTMLTable;

            if (tbl != null)
            {
                var domNode = tbl as IHTMLDOMNode;
                if (domNode != null)
                {
                    // With true, removeNode takes the table together with all its rows and cells.
                    domNode.removeNode(true);
                }
            }
        }

        public void ExecuteTableRowProperties()
        {
            var tableRow = CurrentSelectionTableRow;
            if (tableRow != null)
            {
                using (var form = new HtmlEditorCellPropertiesForm())
                {
                    form.Initialize(tableRow);

                    form.ShowDialog(FindForm());
                }
            }
        }

        public void ExecuteTableColumnProperties()
        {
            var tbl = CurrentSelectionTable as IHTMLTable;
            int colIndex = CurrentSelectionTableColumnIndex;

            if (tbl != null && colIndex >= 0)
            {
                var form = new HtmlEditorCellPropertiesForm();
                // The form gets the table and the column position, so it can act on that position
                // in every row.
                form.Initialize(tbl, colIndex);

                form.ShowDialog(FindForm());
            }
        }

        public void ExecuteTableCellProperties()
        {
            // CurrentSelectionTableCells never returns null; an empty array shows no form.
            IHTMLTableCell[] tableCells = CurrentSelectionTableCells;
            if (tableCells != null)
            {
                if (tableCells.Length > 0)
                {
                    var form = new HtmlEditorCellPropertiesForm();
                    form.Initialize(tableCells);

                    form.ShowDialog(FindForm());
                }
            }
        }

        public bool CanTableProperties
        {
            get
            {
                // The table, insert and add members only need a caret somewhere inside a table;
                // the delete, row and column members below also need a cell or row, which is null
                // for control selections.
                return !IsSourceView && IsTableCurrentSelectionInsideTable;
            }
        }

        public bool CanAddTableRow
        {
            get
            {
                return !IsSourceView && IsTableCurrentSelectionInsideTable;
            }
        }

        public bool CanAddTableColumn
        {
            get
            {
                return !IsSourceView && IsTableCurrentSelectionInsideTable;
            }
        }

        public bool CanInsertTableRow
        {
            get
            {
                return !IsSourceView && IsTableCurrentSelectionInsideTable;
            }
        }

        public bool CanInsertTableColumn
        {
            get
            {
                return !IsSourceView && IsTableCurrentSelectionInsideTable;
            }
        }

        public bool CanTableDeleteRow
        {
            get
            {
                return !IsSourceView && CurrentSelectionTableCell != null;
            }
        }

        public bool CanTableDeleteColumn
        {
            get
            {
                return !IsSourceView && CurrentSelectionTableCell != null;
            }
        }

        public bool CanTableDeleteTable
        {
            get
            {
                return !IsSourceView && CurrentSelectionTable != null;
            }
        }

        public bool CanTableRowProperties
        {
            get
            {
                return !IsSourceView && CurrentSelectionTableRow != null;
            }
        }

        public bool CanTableColumnProperties
        {
            get
            {
                return !IsSourceView && CurrentSelectionTableCell != null;
            }
        }

        /// <summary>
        /// Builds the full cell array by walking the selection on every call;
        /// handleTabKeyInsideTable calls it on each Tab key.
        /// </summary>
        public bool CanTableCellProperties
        {
            get
            {
                if (IsSourceView)
                {
                    return false;
                }
                IHTMLTableCell[] tableCells = CurrentSelectionTableCells;
                if (tableCells != null)
                {
                    return tableCells.Length > 0;
                }

                return false;
            }
        }


        public void ExecuteStrikeThrough()
        {
            Document.ExecCommand("StrikeThrough", false, null);
        }

        public bool CanStrikeThrough
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("StrikeThrough");
            }
        }

        public bool IsStrikeThrough
        {
            get
            {
                // Queries "Strikethrough", the same command as IsStrikethrough.
                return !IsSourceView && (bool)DomDocument.queryCommandValue("Strikethrough");
            }
        }

        public void ExecuteJustifyAll()
        {
            // The JustifyAll members map onto the MSHTML JustifyFull command.
            Document.ExecCommand("JustifyFull", false, null);
        }

        public bool CanJustifyAll
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("JustifyFull");
            }
        }

        public bool IsJustifyAll
        {
            get
            {
                return !IsSourceView && (bool)DomDocument.queryCommandValue("JustifyFull");
            }
        }

        public bool CanFontName
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("FontName");
            }
        }

        public string FontName
        {
            get
            {
                // Returns null when MSHTML gives no string, as with a selection in several fonts.
                return DomDocument.queryCommandValue("FontName") as string;
            }
            set
            {
                Document.ExecCommand("FontName", false, value);
            }
        }

        public bool CanFontSize
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("FontSize");
            }
        }

        public int FontSize
        {
            get
            {
                return Zeta.EnterpriseLibrary.Common.ConvertHelper.ToInt32(DomDocument.queryCommandValue("FontSize"));
            }
            set
            {
                Document.ExecCommand("FontSize", false, value.ToString());
            }
        }

        public bool CanFormatBlock
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("FormatBlock");
            }
        }

        public string FormatBlock
        {
            get
            {
                if (DesignMode)
                    return string.Empty;

                return DomDocument.queryCommandValue("FormatBlock") as string;
            }
            set
            {
                if (DesignMode)
                    return;

                Document.ExecCommand("FormatBlock", false, value);
            }
        }

        public bool CanForegroundColor
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("ForeColor");
            }
        }

        /// <summary>
        /// The getter returns MSHTML's value only when it is a string. The setter strips a leading
        /// '#' and surrounding spaces, so "#FF0000" is sent as "FF0000"; null sends "".
        /// </summary>
        public string ForegroundColor
        {
            get
            {
                return DomDocument.queryCommandValue("ForeColor") as string;
            }
            set
            {
                string s;
                if (value == null)
                {
                    s = string.Empty;
                }
                else
                {
                    s = value.TrimStart('#');
                    s = s.Trim();
                }
                Document.ExecCommand("ForeColor", false, s);
            }
        }

        public bool CanBackgroundColor
        {
            get
            {
                return !IsSourceView && DomDocument.queryCommandEnabled("BackColor");
            }
        }

        /// <summary>
        /// Same conversion as ForegroundColor, for the BackColor command.
        /// </summary>
        public string BackgroundColor
        {
            get
            {
                return DomDocument.queryCommandValue("BackColor") as string;
            }
            set
            {
                string s;
                if (value == null)
                {
                    s = string.Empty;
                }
                else
                {
                    s = value.TrimStart('#');
                    s = s.Trim();
                }
                Document.ExecCommand("BackColor", false, s);
            }
        }

        #endregion

        #region Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        protected override string DocumentTextNonBody
        {
            get
            {
                return HtmlEditorHelper.GetStaticDocumentBodyHtml(string.Empty);
            }
        }
        #endregion

        #region Control-Value Behavior

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        object IGetSetValue.ControlValue
        {
            get
            {
                if (DesignMode)
                {
                    return null;
                }

                string documentText = DocumentTextBody;
                documentText = HtmlCleanupController.CheckMakeXHtmlConform(documentText);
                documentText = checkTrim(documentText);
                return documentText;
            }
            // Passes the value to the source editor while it is active; otherwise it is converted
            // to a string and goes through the DocumentTextBody setter.
            set
            {
                if (!DesignMode)
                {
                    if (IsSourceView)
                    {
                        _sourceView.ControlValue = value;
                    }
                    else
                    {
                        DocumentTextBody = Zeta.EnterpriseLibrary.Common.ConvertHelper.ToString(value);
                    }
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        bool IModifyAware.IsModified
        {
            get
            {
                if (_modifiedFlag)
                {
                    return true;
                }

                if (IsLoaded && IsReady)
                {
                    bool check2 = _modifyCheckHtml != DocumentText;
                    if (check2)
                    {
                        return true;
                    }
                }

                return false;
            }
            set
            {
                if (value)
                {
                    _modifiedFlag = true;
                }
                else
                {
                    _modifiedFlag = false;

                    if (!IsLoaded || !IsReady)
                    {
                        _modifyCheckHtml = null;
                    }
                    else
                    {
                        _modifyCheckHtml = DocumentText;
                    }
                }
            }
        }
        #endregion

        #region PreProcessMessage and Shortcut Handling

        /// <summary>
        /// Handles only key-down messages and returns true when the key is consumed. Accelerators
        /// come first, then Ctrl+Enter presses the dialog's OK button, plain Enter goes to
        /// handleEnterKey, and Tab without Ctrl or Alt goes to table navigation and then focus
        /// movement. Every other key-down returns false without reaching the base class.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            if (msg.Msg == NativeMethods.WM_KEYDOWN || msg.Msg == NativeMethods.WM_SYSKEYDOWN)
            {
                bool isShiftKeyDown = (Control.ModifierKeys & Keys.Shift) != 0;

                // The virtual key from WParam is combined with the current modifier keys, so
                // accelerator lookup sees combinations such as Ctrl+B.
                Keys key = ((Keys)(int)msg.WParam) | ModifierKeys;

                var e = new PreviewKeyDownEventArgs(key);

                bool eventHandled = doHandleShortcutKey(e, false);

                if (eventHandled)
                {
                    return true;
                }

                var keys = (Keys)(int)msg.WParam;
                if (keys == Keys.Return)
                {
                    if (e.Control && !e.Alt && !e.Shift)
                    {
                        closeDialogWithOK();
                        return true;
                    }

                    // Enter with Alt or Shift, or with Ctrl plus another modifier, returns false.
                    return (!e.Alt && !e.Shift && !e.Control && handleEnterKey());
                }
                else if (keys == Keys.Tab)
                {
                    if (!e.Control && !e.Alt)
                    {
                        if (handleTabKeyInsideTable(isShiftKeyDown))
                        {
                            return true;
                        }

                        bool forward = !isShiftKeyDown;

                        Form form = FindForm();
                        if (form != null)
                        {
                            Control ctrlNext = form.GetNextControl(this, forward);


                            // Skips controls that are not tab stops or whose type has
                            // NoFocusAttribute, and stops on null or on reaching this control
                            // again, so a form with no other candidate ends the loop.
                            while (ctrlNext != null && !ReferenceEquals(ctrlNext, this) && (!ctrlNext.TabStop || ctrlNext.GetType().GetCustomAttributes(typeof(NoFocusAttribute), true).Length > 0))
                            {
                                ctrlNext = form.GetNextControl(ctrlNext, forward);
                            }

                            if (ctrlNext != null)
                            {
                                ctrlNext.Focus();
                            }
                        }
                        // False is returned even after focus has moved.
                        return false;
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }

            return base.PreProcessMessage(ref msg);
        }

        /// <summary>
        /// Acts only when the form is a DevExpressXtraFormBase whose AcceptButton is a
        /// SimpleButton. PerformUpdateUI runs first so the button's Enabled state is current, and a
        /// disabled button is not clicked.
        /// </summary>
        private void closeDialogWithOK()
        {
            var dlg = FindForm() as DevExpressXtraFormBase;
            if (dlg != null && dlg.AcceptButton != null)
            {
                var acceptOkButton = dlg.AcceptButton as SimpleButton;
                if (acceptOkButton != null)
                {
                    dlg.PerformUpdateUI();
                    if (acceptOkButton.Enabled)
                    {
                        acceptOkButton.PerformClick();
                        return;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// With onlyCheck it only reports whether the key has a command, without running it. A
        /// bound spell-check key returns true even when CanSpellCheck is false, so the key is
        /// consumed without effect.
        /// </summary>
        private bool doHandleShortcutKey(PreviewKeyDownEventArgs args, bool onlyCheck)
        {
            HtmlEditorCommand lookup = Accelerators.Lookup(args.KeyCode, args.Control, args.Shift, args.Alt);
            if (lookup == HtmlEditorCommand.SpellCheck)
            {
                if (!onlyCheck && CanSpellCheck)
                {
                    ExecuteSpellCheck(true);
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.Copy)
            {
                if (!onlyCheck)
                {
                    ExecuteCopy();
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.Paste)
            {
                if (!onlyCheck)
                {
                    ExecutePaste();
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.Cut)
            {
                if (!onlyCheck)
                {
                    ExecuteCut();
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.Delete)
            {
                if (!onlyCheck)
                {
                    ExecuteDelete();
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.Redo)
            {
                if (!onlyCheck)
                {
                    ExecuteRedo();
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.Undo)
            {
                if (!onlyCheck)
                {
                    ExecuteUndo();
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.Bold)
            {
                if (!onlyCheck)
                {
                    ExecuteBold();
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.Italic)
            {
                if (!onlyCheck)
                {
                    ExecuteItalic();
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.Underline)
            {
                if (!onlyCheck)
                {
                    ExecuteUnderline();
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.JustifyLeft)
            {
                if (!onlyCheck)
                {
                    ExecuteJustifyLeft();
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.JustifyCenter)
            {
                if (!onlyCheck)
                {
                    ExecuteJustifyCenter();
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.JustifyRight)
            {
                if (!onlyCheck)
                {
                    ExecuteJustifyRight();
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.Hyperlink)
            {
                if (!onlyCheck)
                {
                    FormatHyperlink();
                }
                return true;
            }
            else if (lookup == HtmlEditorCommand.SelectAll)
            {
                if (!onlyCheck)
                {
                    ExecuteSelectAll();
                }
                return true;
            }

            return false;
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HtmlEditorAccelerators Accelerators
        {
            get
            {
                return _accelerators;
            }
            set
            {
                _accelerators = value;
            }
        }

        #endregion
    }
}
