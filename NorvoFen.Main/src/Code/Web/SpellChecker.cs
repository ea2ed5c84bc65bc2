/*
 * Runs an interactive spell check over HTML text using the NetSpell Spelling engine and a
 * non-modal SpellCheckerForm, and returns the corrected text. SpellCheckHtmlText wraps entities in
 * HTML comments, loads a main dictionary and an optional user dictionary named after a culture
 * derived from the two-letter language, wires the engine events, and then pumps Windows messages
 * until a flag ends the loop. The MisspelledWord handler shows the form. Dialog_ButtonPressed
 * applies the chosen action and restarts SpellCheck, so the check advances one misspelling at a
 * time. The counters and flags are shared by all handlers and are reset at the start of each call.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Helper.SpellChecking;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.Collections;
using NorvoFen.RuntimeBase.Code.Sys;
using Zeta.EnterpriseLibrary.Common.IO;
using NetSpell.SpellChecker;
using NetSpell.SpellChecker.Dictionary;
using System.Collections.Generic;

namespace NorvoFen.Main.Code.Web
{
    public class SpellChecker : IDisposable
    {
        #region constructor

        /// <summary>
        /// The owner is disabled while a check runs and also becomes the dialog's owner window.
        /// </summary>
        public SpellChecker(Form owner)
        {
            lock (_thisLock)
            {
                _owner = owner;
            }
        }

        #endregion

        #region public properties

        public string TwoLetterDictionaryLanguage
        {
            set
            {
                lock (_thisLock)
                {
                    _twoLetterDictionaryLanguage = value;
                }
            }
        }

        public bool NotifyUserOnFinish
        {
            set
            {
                lock (_thisLock)
                {
                    _notifyUserOnFinish = value;
                }
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Returns the input as given when it is null or blank. Returns the untouched original when
        /// no change was counted, and otherwise the engine's edited text after back-translation.
        /// </summary>
        public string SpellCheckHtmlText(string textToCheck)
        {
            if (textToCheck != null && textToCheck.Trim().Length > 0)
            {
                string textPreToCheck;
                lock (_thisLock)
                {
                    // The original is kept because the forward translation rewrites line breaks
                    // and entities. If nothing changed, the caller gets back exactly what it
                    // passed in rather than a round-tripped copy with its line breaks turned into
                    // CRLF.
                    textPreToCheck = textToCheck;
                    // preprocess text:
                    //  - translate all non-breaking-spaces back to normal spaces
                    //  - translate < > & into a special comment-protected form so that the spell checker ignores this
                    textToCheck = ForwardTranslateEntites(textToCheck);

                    _form = new SpellCheckerForm {HtmlTextToCheck = textToCheck};
                    _form.ButtonPressed += Dialog_ButtonPressed;

                    bool updatedControlVisibility = false;
                    try
                    {
                        _wordDictionary = new WordDictionary();
                        FileInfo dictionaryFile = DictionaryFilePath;
                        FileInfo userDictionaryFile = UserDictionaryFilePath;
                        // A missing main dictionary file clears both the file name and the folder,
                        // rather than leaving earlier values.
                        if (dictionaryFile.Exists)
                        {
                            _wordDictionary.DictionaryFile = dictionaryFile.Name;
                            if (dictionaryFile.Directory != null)
                            {
                                _wordDictionary.DictionaryFolder = dictionaryFile.Directory.FullName;
                            }
                        }
                        else
                        {
                            _wordDictionary.DictionaryFile = string.Empty;
                            _wordDictionary.DictionaryFolder = string.Empty;
                        }

                        // The user dictionary is enabled only when its file already exists in the
                        // user storage folder.
                        if (userDictionaryFile.Exists)
                        {
                            _wordDictionary.EnableUserFile = true;
                            _wordDictionary.UserFile = userDictionaryFile.Name;
                            if (userDictionaryFile.Directory != null)
                            {
                                _wordDictionary.UserFolder = userDictionaryFile.Directory.FullName;
                            }
                        }
                        else
                        {
                            _wordDictionary.EnableUserFile = false;
                            _wordDictionary.UserFile = string.Empty;
                            _wordDictionary.UserFolder = string.Empty;
                        }

                        // All handlers share these fields, so they must be reset. A true
                        // _endOfTextReached left over from an earlier call would end the wait loop
                        // at once.
                        _finishedWithCancel = false;
                        _endOfTextReached = false;
                        _changesCount = 0;
                        // Starting at -1 means a first event at index 0 is never taken for a
                        // repeated position.
                        _lastTextIndex = -1;
                        _replacedWords.Clear();

                        _spellCheckerEngine = new Spelling();
                        _spellCheckerEngine.DeletedWord += SpellChecker_DeletedWord;
                        _spellCheckerEngine.DoubledWord += SpellChecker_DoubledWord;
                        _spellCheckerEngine.EndOfText += SpellChecker_EndOfText;
                        _spellCheckerEngine.MisspelledWord += SpellChecker_MisspelledWord;
                        _spellCheckerEngine.ReplacedWord += SpellChecker_ReplacedWord;

                        // IgnoreHtml makes the engine skip the comment-wrapped entities produced
                        // by ForwardTranslateEntites. With ShowDialog off, the engine's events
                        // drive the custom form instead of a built-in dialog.
                        _spellCheckerEngine.IgnoreHtml = true;
                        _spellCheckerEngine.ShowDialog = false;
                        _spellCheckerEngine.Dictionary = _wordDictionary;
                        _spellCheckerEngine.WordIndex = 0;
                        _spellCheckerEngine.Text = textToCheck;

                        // The flag tells the outer finally block whether the owner and form still
                        // need to be restored.
                        _owner.Enabled = false;
                        _form.Owner = _owner;
                        updatedControlVisibility = true;
                        try
                        {
                            // After this first pass, the button handler calls SpellCheck again
                            // after each action. This loop keeps the message pump running so the
                            // non-modal form can respond until end of text, cancel or WantClose.
                            _spellCheckerEngine.SpellCheck();
                            Application.DoEvents();

                            while (!_endOfTextReached && !_form.WantClose)
                            {
                                Application.DoEvents();
                            }
                        }
                        finally
                        {
                            // Re-enables and refocuses the owner before closing the form. Clearing
                            // the flag keeps the outer finally from repeating this work.
                            _owner.Enabled = true;
                            _owner.Select();
                            _owner.Focus();
                            _form.Hide();
                            _form.WantClose = true;
                            _form.Close();
                            updatedControlVisibility = false;
                        }

                        // The completion message appears only when notification is on and the user
                        // did not cancel.
                        if (_notifyUserOnFinish && !_finishedWithCancel)
                        {
                            AppHost.Host.Current.MessageBoxShow(_owner, Resources.Str_SpellChecker_SuccessfullyFinishedSpellChecking,
                                                                RuntimeBaseConfiguration.ApplicationTitle,
                                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        if (_changesCount > 0)
                        {
                            // Deleted, doubled and replaced words all raise _changesCount. Only
                            // then is the engine text, which holds the edits, translated back.
                            return BackTranslateEntites(_spellCheckerEngine.Text);
                        }
                        return textPreToCheck;
                    }
                    catch (CancelOperationException)
                    {
                        // When a CancelOperationException escapes, the result is the same as on
                        // the normal path, but no completion message is shown.
                        if (_spellCheckerEngine != null)
                        {
                            if (_changesCount > 0)
                            {
                                return BackTranslateEntites(_spellCheckerEngine.Text);
                            }
                            return textPreToCheck;
                        }
                        return textPreToCheck;
                    }
                    finally
                    {
                        // This runs only if the inner finally block did not get as far as
                        // resetting the flag.
                        if (updatedControlVisibility)
                        {
                            _owner.Enabled = true;
                            _owner.Select();
                            _owner.Focus();
                            _form.Hide();
                            _form.WantClose = true;
                            _form.Close();
                        }
                    }
                }
            }
            // Null, empty or whitespace-only input, for example "  ", is returned unchanged.
            return textToCheck;
        }

        #endregion

        #region private: events

        #region misc events

        /// <summary>
        /// Counted so that SpellCheckHtmlText returns the edited engine text instead of the
        /// original.
        /// </summary>
        private void SpellChecker_DeletedWord(object sender, SpellingEventArgs e)
        {
            _changesCount++;
        }

        private void SpellChecker_DoubledWord(object sender, SpellingEventArgs e)
        {
            _changesCount++;
        }

        /// <summary>
        /// Setting this flag lets the wait loop in SpellCheckHtmlText exit.
        /// </summary>
        private void SpellChecker_EndOfText(object sender, EventArgs e)
        {
            _endOfTextReached = true;
        }

        #endregion

        #region misspelled word

        /// <summary>
        /// The word is stored in lower case so that later MisspelledWord events for it are
        /// suppressed case-insensitively. For example, after "Teh" is replaced, "teh" is no longer
        /// raised.
        /// </summary>
        private void SpellChecker_ReplacedWord(object sender, ReplaceWordEventArgs e)
        {
            _changesCount++;
            _replacedWords.Add(e.Word.ToLowerInvariant());
        }

        /// <summary>
        /// Decides whether a flagged word is shown to the user. Words already replaced are skipped,
        /// and so is a word lying directly between "&amp;" and ";". For example, in "&amp;eacute;"
        /// the word "eacute" at index 1 has "&amp;" before it and ";" after it, so no form is
        /// shown.
        /// </summary>
        private void SpellChecker_MisspelledWord(object sender, SpellingEventArgs e)
        {
            // should we raise an spell error at all? (it may have already been changed)
            if (!_replacedWords.Contains(e.Word.ToLowerInvariant()))
            {
                // get potential entity before it
                string entityBefore;
                if (e.TextIndex > 0)
                {
                    entityBefore = _spellCheckerEngine.Text[e.TextIndex-1].ToString();
                }
                else
                {
                    entityBefore = string.Empty;
                }

                // get potential entity after it
                string entityAfter;
                // The bounds check means a word that ends the text gets an empty following
                // character rather than an index error.
                if (e.TextIndex + e.Word.Length < _spellCheckerEngine.Text.Length)
                {
                    entityAfter = _spellCheckerEngine.Text[e.TextIndex + e.Word.Length].ToString();
                }
                else
                {
                    entityAfter = string.Empty;
                }

                // skip any words inside entities: &xyz;
                if (!(entityBefore == "&" && entityAfter == ";"))
                {
                    // The form's text is refreshed from the engine because earlier replacements
                    // may have changed it.
                    _form.HtmlTextToCheck = _spellCheckerEngine.Text;
                    _form.SetWordInQuestion(e.Word, e.TextIndex);
                    // Suggest fills the engine's Suggestions list, which is then copied into a
                    // string array for the form.
                    _spellCheckerEngine.Suggest();
                    _form.Suggestions = new StringCollection(
                        (string[])_spellCheckerEngine.Suggestions.ToArray(typeof(string))
                    );
                    _form.ResetChangeToText();
                    // Shown non-modally with the owner as parent. The user's choice comes back
                    // through Dialog_ButtonPressed.
                    _form.Show(_owner);
                }
            }
            else if (_lastTextIndex >= e.TextIndex)
            {
                _endOfTextReached = true;
            }
            // The index is recorded for every event, shown or not, so the repeat test always
            // compares against the most recent position.
            _lastTextIndex = e.TextIndex;
        }

        #endregion

        #region dialog button processing

        /// <summary>
        /// A Cancel result sets both flags, which ends the wait loop and suppresses the completion
        /// message. An OK or None result dispatches on AdvancedDialogResult, and any other result
        /// does nothing.
        /// </summary>
        void Dialog_ButtonPressed(object sender, EventArgs e)
        {
            DialogResult dialogResult = _form.DialogResult;

            if (dialogResult == DialogResult.Cancel)
            {
                _finishedWithCancel = true;
                _endOfTextReached = true;
                return;
            }
            
            if (dialogResult == DialogResult.OK ||
                dialogResult == DialogResult.None)
            {
				switch (_form.AdvancedDialogResult)
				{
					case SpellCheckerAdvancedDialogResult.Add: 
                        // Adds the word from the form's change box to the dictionary. Each branch
                        // restarts checking unless the action has already raised EndOfText.
                        _spellCheckerEngine.Dictionary.Add(_form.ChangeToWord);
                        if (!_endOfTextReached)
                        {
						    _spellCheckerEngine.SpellCheck();
                        }
						break;
					case SpellCheckerAdvancedDialogResult.Change: 
                        _spellCheckerEngine.ReplaceWord(_form.ChangeToWord);
                        if (!_endOfTextReached)
                        {
						    _spellCheckerEngine.SpellCheck();
                        }
						break;
					case SpellCheckerAdvancedDialogResult.ChangeAll:
						_spellCheckerEngine.ReplaceAllWord(_form.ChangeToWord);
                        if (!_endOfTextReached)
                        {
						    _spellCheckerEngine.SpellCheck();
                        }
						break;
					case SpellCheckerAdvancedDialogResult.Ignore: 
						_spellCheckerEngine.IgnoreWord();
                        if (!_endOfTextReached)
                        {
						    _spellCheckerEngine.SpellCheck();
                        }
						break;
					case SpellCheckerAdvancedDialogResult.IgnoreAll: 
						_spellCheckerEngine.IgnoreAllWord();
                        if (!_endOfTextReached)
                        {
						    _spellCheckerEngine.SpellCheck();
                        }
						break;
				}
            }
        }

        #endregion

        #endregion

        #region private: static methods

        /// <summary>
        /// First normalises CRLF and lone CR to LF. Then &amp;nbsp;, &amp;lt; and &amp;gt; become a
        /// comment followed by a space, and &amp;amp; becomes a bare "&amp;" between two comments.
        /// For example, "a&amp;lt;b" becomes "a&lt;!--entity:&amp;lt;--&gt; b".
        /// </summary>
        private static string ForwardTranslateEntites(string text)
        {
            text = text.Replace("\r\n", "\n");
            text = text.Replace("\r", "\n");

            text = text.Replace("&nbsp;", "<!--entity:&nbsp;--> ");
            text = text.Replace("&lt;", "<!--entity:&lt;--> ");
            text = text.Replace("&gt;", "<!--entity:&gt;--> ");
            text = text.Replace("&amp;", "<!--entity:&amp;-->&<!--/entity:&amp;-->");
            return text;
        }

        /// <summary>
        /// Reverses ForwardTranslateEntites, turning every LF into CRLF, so text returned after
        /// edits always uses CRLF line breaks.
        /// </summary>
        private static string BackTranslateEntites(string text)
        {
            text = text.Replace("\n", "\r\n");

            text = text.Replace("<!--entity:&nbsp;--> ", "&nbsp;");
            text = text.Replace("<!--entity:&lt;--> ", "&lt;");
            text = text.Replace("<!--entity:&gt;--> ", "&gt;");
            text = text.Replace("<!--entity:&amp;-->&<!--/entity:&amp;-->", "&amp;");
            return text;
        }
        
        #endregion

        #region private properties

        /// <summary>
        /// Built as the applications folder plus "&lt;ThreeLetterWindowsLanguageName&gt;.dic". For
        /// example, a culture whose three-letter name is ENU gives ENU.dic.
        /// </summary>
        private FileInfo DictionaryFilePath
        {
            get
            {
                return new FileInfo(PathHelper.Combine(AppHost.Host.Current.ApplicationsFolder.FullName,
                    string.Format("{0}.dic", CultureInfo.ThreeLetterWindowsLanguageName)));
            }
        }

        /// <summary>
        /// Built in the same way under the current user's storage folder, with the suffix
        /// ".user.dic".
        /// </summary>
        private FileInfo UserDictionaryFilePath
        {
            get
            {
                return new FileInfo(PathHelper.Combine(AppHost.Host.Current.CurrentUserStorageBaseFolderPath.FullName,
                    string.Format("{0}.user.dic", CultureInfo.ThreeLetterWindowsLanguageName)));
            }
        }

        /// <summary>
        /// Only the first two letters are used, in lower case, so "EN-us" yields "en". A value
        /// shorter than two characters passes an empty string to the helper.
        /// </summary>
        private CultureInfo CultureInfo
        {
            get
            {
                string twoLetterLanguage = string.Empty;
                if (this._twoLetterDictionaryLanguage.Length >= 2)
                {
                    twoLetterLanguage = _twoLetterDictionaryLanguage.Substring(0, 2);
                    twoLetterLanguage = twoLetterLanguage.ToLowerInvariant();
                }
                CultureInfo cultureInfo = CultureHelper.GetSupportedSpellCheckerCultureFromTwoLetterWindowsLanguageName(
                    twoLetterLanguage
                );
                return cultureInfo;
            }
        }

        #endregion

        #region private fields

        private readonly Form _owner;
        private SpellCheckerForm _form;
        private Spelling _spellCheckerEngine;
        private WordDictionary _wordDictionary;

        private readonly object _thisLock = new object();
        /// <summary>
        /// Lower-cased words replaced in the current run. These are cleared at the start of each
        /// call.
        /// </summary>
        private readonly StringCollection _replacedWords = new StringCollection();

        private int _lastTextIndex = -1;
        private int _changesCount;
        private bool _endOfTextReached;
        private bool _finishedWithCancel;

        /// <summary>
        /// The default language is English until the property is set.
        /// </summary>
        private string _twoLetterDictionaryLanguage = "en";

        /// <summary>
        /// The completion message is shown by default.
        /// </summary>
        private bool _notifyUserOnFinish = true;

        #endregion

        #region dispose

        /// <summary>
        /// Disposes only the most recent form. The engine and dictionary are left as they are.
        /// </summary>
        public void Dispose()
        {
            if (_form != null)
            {
                _form.Dispose();
                _form = null;
            }
        }

        #endregion
    }
}
