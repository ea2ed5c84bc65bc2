/*
 * Runs an interactive spell check over an HTML string with the NetSpell engine and a non-modal
 * SpellCheckerForm, and returns the corrected text. SpellCheckHtmlText wraps common HTML entities
 * in comments so the engine skips them, loads the culture's main and user dictionaries, and starts
 * the engine. The engine's MisspelledWord event shows the form, and the form's ButtonPressed event
 * applies the user's choice and resumes the engine with another SpellCheck call. Meanwhile
 * SpellCheckHtmlText pumps the message loop until end of text is flagged or the form asks to
 * close. The handlers share state through instance fields that are reset at the start of each run,
 * and the constructor, the setters and the check itself run under one lock.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NetSpell.SpellChecker;
using NetSpell.SpellChecker.Dictionary;
using Zeta.EnterpriseLibrary.Common.IO;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Collections;
using MessageBoxIcon=System.Windows.Forms.MessageBoxIcon;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.UI.Helper.SpellChecking
	{
	/// <summary>
	/// Keeps the dialog form between runs so that Dispose can release it; one instance can run
	/// several checks in a row.
	/// </summary>
	public class SpellChecker:
        IDisposable
		{
		/// <summary>
		/// Window that is disabled while a check runs and becomes the dialog's owner; it is
		/// re-enabled, selected and focused again when the run ends.
		/// </summary>
		private readonly Form _owner;
		private SpellCheckerForm _form;
		private Spelling _spellCheckerEngine;
        private WordDictionary _wordDictionary;
		/// <summary>
		/// Only the first two characters are used, lower-cased, by cultureInfo; null or shorter
		/// values fall back to "en".
		/// </summary>
		private string _twoLetterDictionaryLanguage="en";
		/// <summary>
		/// Counts deleted, doubled and replaced words. When it stays zero, SpellCheckHtmlText
		/// returns the caller's original string rather than the back-translated engine text.
		/// </summary>
		private int _changesCount;
		/// <summary>
		/// Set once MisspelledWord has shown the form; if the first SpellCheck call never showed
		/// it, the wait loop is skipped and the run ends at once.
		/// </summary>
		private bool _everShownDialog;
		/// <summary>
		/// Lower-cased words that have been replaced in this run; MisspelledWord uses it to detect
		/// the engine reporting such a word again.
		/// </summary>
		readonly StringCollection _replacedWords=new StringCollection();
		/// <summary>
		/// Text index of the previous MisspelledWord event, or -1 before the first one in a run.
		/// </summary>
		private int _lastTextIndex=-1;
		/// <summary>
		/// Set by EndOfText, by Cancel or by the repeat guard in MisspelledWord; it ends the wait
		/// loop and keeps Dialog_ButtonPressed from resuming the engine.
		/// </summary>
		private bool _endOfTextReached;
		/// <summary>
		/// Set only by Cancel in Dialog_ButtonPressed; it suppresses the completion message box.
		/// </summary>
		private bool _finishedWithCancel;
		private bool _notifyUserOnFinish=true;

        private readonly object _thisLock=new object();

        public SpellChecker(Form owner)
            {
            lock(_thisLock)
                {
                _owner=owner;
                }
            }

        /// <summary>
        /// Null, empty or whitespace-only input is returned unchanged, without taking the lock or
        /// showing any UI.
        /// </summary>
        public String SpellCheckHtmlText(String textToCheck)
            {
            if(textToCheck==null || textToCheck.Trim().Length <= 0)
                {
                return textToCheck;
                }
            lock(_thisLock)
                {
                // Kept so that a run with no changes hands back exactly the input, not a copy that
                // went through the entity and line-ending round trip (which would, for example,
                // turn a lone "\n" into "\r\n").
                String backupTextToCheck=textToCheck;

                // Entities are translated before the form sees the text, so the form and the
                // engine work on the same string and its indexes.
                textToCheck=forwardTranslateEntities(textToCheck);
                _form=new SpellCheckerForm {HtmlTextToCheck=textToCheck};
                _form.ButtonPressed+=Dialog_ButtonPressed;

                bool formOpen=false;

                try
                    {
                    // A missing main dictionary file leaves the dictionary file and folder names
                    // empty; the user dictionary is set up whether or not the main file exists.
                    _wordDictionary=new WordDictionary();
                    FileInfo dictionaryFile=dictionaryFilePath;
                    FileInfo userDictionaryFile=userDictionaryFilePath;
                    if(dictionaryFile.Exists)
                        {
                        _wordDictionary.DictionaryFile=dictionaryFile.Name;
                        _wordDictionary.DictionaryFolder=dictionaryFile.Directory.FullName;
                        }
                    else
                        {
                        _wordDictionary.DictionaryFile=String.Empty;
                        _wordDictionary.DictionaryFolder=String.Empty;
                        }
                    _wordDictionary.EnableUserFile=true;
                    _wordDictionary.UserFile=userDictionaryFile.Name;
                    _wordDictionary.UserFolder=userDictionaryFile.Directory.FullName;

                    // Per-run state is reset here so that a second call on the same instance
                    // starts with no counters, flags or replaced words from the previous run.
                    _finishedWithCancel=false;
                    _endOfTextReached=false;
                    _changesCount=0;
                    _everShownDialog=false;
                    _lastTextIndex=-1;
                    _replacedWords.Clear();
                    _spellCheckerEngine=new Spelling();

                    // A fresh engine is created and subscribed on each run, so handlers from an
                    // earlier run's engine are not reused.
                    _spellCheckerEngine.DeletedWord+=SpellChecker_DeletedWord;
                    _spellCheckerEngine.DoubledWord+=SpellChecker_DoubledWord;
                    _spellCheckerEngine.EndOfText+=SpellChecker_EndOfText;
                    _spellCheckerEngine.MisspelledWord+=SpellChecker_MisspelledWord;
                    _spellCheckerEngine.ReplacedWord+=SpellChecker_ReplacedWord;

                    // IgnoreHtml makes the engine skip markup, including the entity comments added
                    // by forwardTranslateEntities; ShowDialog is off because SpellCheckerForm
                    // takes the place of the engine's own dialog.
                    _spellCheckerEngine.IgnoreHtml=true;
                    _spellCheckerEngine.ShowDialog=false;

                    _spellCheckerEngine.Dictionary=_wordDictionary;
                    _spellCheckerEngine.WordIndex=0;
                    _spellCheckerEngine.Text=textToCheck;

                    // Disabling the owner makes the non-modal form act like a modal one. formOpen
                    // tells the outer finally whether the owner still has to be restored; the
                    // inner finally clears it once it has done so.
                    _owner.Enabled=false;
                    _form.Owner=_owner;
                    _form.SpellCulture=cultureInfo;
                    formOpen=true;

                    bool spellCheckStarted;
                    try
                        {
                        // The return value, together with _everShownDialog, decides whether to
                        // wait for the user; a run that raised no dialog skips the loop.
                        spellCheckStarted=_spellCheckerEngine.SpellCheck();
                        if(spellCheckStarted && _everShownDialog)
                            {
                            Application.DoEvents();
                            // Busy loop that pumps window messages so that clicks on the form
                            // reach Dialog_ButtonPressed; it exits on end of text, on Cancel, or
                            // when the form sets WantClose.
                            while(!_endOfTextReached && !_form.WantClose)
                                {
                                Application.DoEvents();
                                }
                            }
                        }
                    finally
                        {
                        // Restores the owner and closes the form even if the wait loop throws;
                        // WantClose is set before Close, and it is the same flag the loop checks.
                        _owner.Enabled=true;
                        _owner.Select();
                        _owner.Focus();
                        _form.Hide();
                        _form.WantClose=true;
                        _form.Close();
                        formOpen=false;
                        }

                    // The completion message appears only when notifications are on and the user
                    // did not cancel, so a canceled run ends without a message box.
                    if(_notifyUserOnFinish && !_finishedWithCancel)
                        {
                        String windowTitle=RuntimeBaseConfiguration.ApplicationTitle;
                        MainHost.Current.MessageBoxShow(
                            _owner,
                            Resources.Str_SpellChecker_SuccessfullyFinishedSpellChecking,
                            windowTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        }

                    // Example: if the user changed one word, the engine text is translated back
                    // and returned; if every word was ignored, _changesCount is 0 and
                    // backupTextToCheck is returned.
                    return _changesCount > 0
                        ? backTranslateEntities(_spellCheckerEngine.Text)
                        : backupTextToCheck;
                    }
                catch(CancelOperationException)
                    {
                    if(_spellCheckerEngine!=null)
                        {
                        return _changesCount > 0
                            ? backTranslateEntities(_spellCheckerEngine.Text)
                            : backupTextToCheck;
                        }
                    return backupTextToCheck;
                    }
                finally
                    {
                    // Restores the owner and closes the form if an exception left formOpen set.
                    if(formOpen)
                        {
                        _owner.Enabled=true;
                        _owner.Select();
                        _owner.Focus();
                        _form.Hide();
                        _form.WantClose=true;
                        _form.Close();
                        }
                    }
                }
            }

        public void SetTwoLetterDictionaryLanguage(String value)
            {
            lock(_thisLock)
                {
                _twoLetterDictionaryLanguage=value;
                }
            }

        public bool NotifyUserOnFinish
            {
            set
                {
                lock(_thisLock)
                    {
                    _notifyUserOnFinish=value;
                    }
                }
            }

        /// <summary>
        /// Deletions, doubled words and replacements each count as one change toward _changesCount.
        /// </summary>
        private void SpellChecker_DeletedWord(Object sender,SpellingEventArgs e)
            {
            _changesCount+=1;
            }

        private void SpellChecker_DoubledWord(Object sender,SpellingEventArgs e)
            {
            _changesCount+=1;
            }

        /// <summary>
        /// Raised by the engine when it has no more words; this ends the wait loop and stops the
        /// next resume.
        /// </summary>
        private void SpellChecker_EndOfText(Object sender,EventArgs e)
            {
            _endOfTextReached=true;
            }

        private void SpellChecker_ReplacedWord(Object sender,ReplaceWordEventArgs e)
            {
            _changesCount+=1;
            // Stored lower-cased so that the membership test in SpellChecker_MisspelledWord
            // ignores case.
            _replacedWords.Add(e.Word.ToLowerInvariant());
            }

        /// <summary>
        /// For a word already in _replacedWords no dialog is shown; if it is reported at or before
        /// the previous index, the run is ended. Example: the last event was at index 40 and the
        /// replaced word is reported at 40 again, so 40 &gt;= 40 sets _endOfTextReached. At index
        /// 55 the guard does not fire and the word gets no dialog.
        /// </summary>
        private void SpellChecker_MisspelledWord(Object sender,SpellingEventArgs spellingEventArgs)
            {
            if(_replacedWords.Contains(spellingEventArgs.Word.ToLowerInvariant()))
                {
                bool reachedEndlessLoopCriteria=
                    _lastTextIndex >= spellingEventArgs.TextIndex;
                if(reachedEndlessLoopCriteria)
                    {
                    _endOfTextReached=true;
                    }
                }
            else
                {
                // hack: skip entities which are not handled correctly
                String charBeforeWord=spellingEventArgs.TextIndex > 0
                    ? _spellCheckerEngine.Text[spellingEventArgs.TextIndex-1].ToString()
                    : String.Empty;
                // Looks at the characters just around the word; positions past either end of the
                // text yield an empty string.
                String charAfterWord=
                    spellingEventArgs.TextIndex+spellingEventArgs.Word.Length < _spellCheckerEngine.Text.Length
                        ? _spellCheckerEngine.Text[spellingEventArgs.TextIndex+spellingEventArgs.Word.Length].
                              ToString()
                        : String.Empty;
                // A word sitting between '&' and ';' is an entity name not wrapped by
                // forwardTranslateEntities, and it gets no dialog. Example: in "a &copy; b" the
                // word "copy" is at index 3, the character before it is '&' and the one at 3+4 is
                // ';', so it is skipped.
                if(charBeforeWord!="&" || charAfterWord!=";")
                    {
                    // The form gets the current engine text, which may already hold earlier
                    // replacements, so the index passed to SetWordInQuestion matches what the form
                    // displays.
                    _form.HtmlTextToCheck=_spellCheckerEngine.Text;
                    _form.SetWordInQuestion(spellingEventArgs.Word,spellingEventArgs.TextIndex);
                    _spellCheckerEngine.Suggest();
                    // The engine's suggestion list is copied into a string array for the form.
                    _form.Suggestions=new StringCollection((string[])_spellCheckerEngine.Suggestions.ToArray(typeof(string)));
                    _form.ResetChangeToText();
                    _form.Show(_owner);
                    _everShownDialog=true;
                    }
                }
            // Recorded for every reported word, including skipped ones, so the repeat guard
            // compares against the most recent position.
            _lastTextIndex=spellingEventArgs.TextIndex;
            }

        /// <summary>
        /// Cancel ends the run. OK or None dispatch on the form's advanced result: each action
        /// updates the engine or dictionary first and then resumes with SpellCheck, unless that
        /// action already raised EndOfText. Any other result does nothing.
        /// </summary>
        private void Dialog_ButtonPressed(Object sender,EventArgs e)
            {
            DialogResult dialogResult=_form.DialogResult;
            if(dialogResult==DialogResult.Cancel)
                {
                _finishedWithCancel=true;
                _endOfTextReached=true;
                }
            else if(dialogResult==DialogResult.OK || dialogResult==DialogResult.None)
                {
                switch(_form.AdvancedDialogResult)
                    {
                    case SpellCheckerAdvancedDialogResult.Add:
                        // Adds the form's current change-to word to the dictionary used by this
                        // run's engine.
                        _spellCheckerEngine.Dictionary.Add(_form.ChangeToWord);
                        if(!_endOfTextReached)
                            {
                            _spellCheckerEngine.SpellCheck();
                            }
                        break;
                    case SpellCheckerAdvancedDialogResult.Change:
                        _spellCheckerEngine.ReplaceWord(_form.ChangeToWord);
                        if(!_endOfTextReached)
                            {
                            _spellCheckerEngine.SpellCheck();
                            }
                        break;
                    case SpellCheckerAdvancedDialogResult.ChangeAll:
                        _spellCheckerEngine.ReplaceAllWord(_form.ChangeToWord);
                        if(!_endOfTextReached)
                            {
                            _spellCheckerEngine.SpellCheck();
                            }
                        break;
                    case SpellCheckerAdvancedDialogResult.Ignore:
                        _spellCheckerEngine.IgnoreWord();
                        if(!_endOfTextReached)
                            {
                            _spellCheckerEngine.SpellCheck();
                            }
                        break;
                    case SpellCheckerAdvancedDialogResult.IgnoreAll:
                        _spellCheckerEngine.IgnoreAllWord();
                        if(!_endOfTextReached)
                            {
                            _spellCheckerEngine.SpellCheck();
                            }
                        break;

                    default:                        
                        break;
                    }
                }
            }

        /// <summary>
        /// Line endings become "\n". &amp;nbsp;, &amp;lt; and &amp;gt; are turned into a comment
        /// followed by a space, and &amp;amp; becomes a bare '&amp;' between two comments, so the
        /// engine sees separators instead of entity names. Example: "a&amp;nbsp;b" becomes
        /// "a&lt;!--entity:&amp;nbsp;--&gt; b".
        /// </summary>
        private static string forwardTranslateEntities(String text)
            {
            text=text.Replace("\r\n","\n");
            text=text.Replace("\r","\n");
            text=text.Replace("&nbsp;","<!--entity:&nbsp;--> ");
            text=text.Replace("&lt;","<!--entity:&lt;--> ");
            text=text.Replace("&gt;","<!--entity:&gt;--> ");
            text=text.Replace("&amp;","<!--entity:&amp;-->&<!--/entity:&amp;-->");
            return text;
            }

        /// <summary>
        /// Reverses forwardTranslateEntities by exact string matches. Every "\n" becomes "\r\n", so
        /// line endings in a changed text come back as CRLF whatever they were before. A marker
        /// that the user's edits split apart is not matched and stays in the text.
        /// </summary>
        private static string backTranslateEntities(String text)
            {
            text=text.Replace("\n","\r\n");
            text=text.Replace("<!--entity:&nbsp;--> ","&nbsp;");
            text=text.Replace("<!--entity:&lt;--> ","&lt;");
            text=text.Replace("<!--entity:&gt;--> ","&gt;");
            text=text.Replace("<!--entity:&amp;-->&<!--/entity:&amp;-->","&amp;");
            return text;
            }

        /// <summary>
        /// Main dictionary in the application folder, named after the culture's three-letter
        /// Windows language name; a culture with the name ENU gives "ENU.dic".
        /// </summary>
        private FileInfo dictionaryFilePath
            {
            get
                {
                return new FileInfo(
                    PathHelper.Combine(
                        MainHost.Current.ApplicationsFolder.FullName,
                        $"{cultureInfo.ThreeLetterWindowsLanguageName}.dic"));
                }
            }

        /// <summary>
        /// Per-user dictionary in the user storage folder, named like the main one with
        /// ".user.dic", for example "ENU.user.dic".
        /// </summary>
        private FileInfo userDictionaryFilePath
            {
            get
                {
                return new FileInfo(
                    PathHelper.Combine(
                        MainHost.Current.CurrentUserStorageBaseFolderPath.FullName,
                        $"{cultureInfo.ThreeLetterWindowsLanguageName}.user.dic"));
                }
            }

        /// <summary>
        /// Recomputed on each access. Example: "DE-ch" becomes "de"; null, "" or "d" become "en".
        /// The helper then maps the two-letter name to a supported culture.
        /// </summary>
        private CultureInfo cultureInfo
            {
            get
                {
                String twoLetterLanguageName=String.Empty;
                if(_twoLetterDictionaryLanguage!=null 
                    && _twoLetterDictionaryLanguage.Length >= 2)
                    {
                    twoLetterLanguageName=_twoLetterDictionaryLanguage.Substring(0,2);
                    twoLetterLanguageName=twoLetterLanguageName.ToLowerInvariant();
                    }
                if(String.IsNullOrEmpty(twoLetterLanguageName))
                    {
                    twoLetterLanguageName="en";
                    }

                return CultureHelper.GetSupportedSpellCheckerCultureFromTwoLetterWindowsLanguageName(twoLetterLanguageName);
                }
            }

        #region Implementation of IDisposable

        /// <summary>
        /// Releases only the form and sets it to null, so a second call does nothing; the engine
        /// and the dictionary objects are not disposed here.
        /// </summary>
        public void Dispose()
            {
            if(_form!=null)
                {
                _form.Dispose();
                _form=null;
                }
            }

        #endregion
        }
	}
