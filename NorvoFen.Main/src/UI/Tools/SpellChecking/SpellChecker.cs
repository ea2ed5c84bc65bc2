/*
 * Runs an interactive spell check over HTML text with the NetSpell engine and a modeless
 * SpellCheckerForm. SpellCheckHtmlText masks a few entities, points the dictionary at
 * culture-specific files, wires the engine events, disables the owner and then pumps messages
 * until the end of text is reached or the form wants to close. Misspellings that are not entities
 * or already replaced words show the form, and each button press applies the choice and resumes
 * the engine through SpellCheck. The engine text is back-translated and returned only when the
 * change handlers counted at least one edit. _thisLock serializes SpellCheckHtmlText and the
 * setters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetSpell.SpellChecker;
using NetSpell.SpellChecker.Dictionary;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Sys;
using Zeta.EnterpriseLibrary.Common.IO;
using System.Globalization;
using System.ComponentModel;
using Zeta.EnterpriseLibrary;
using ZetaLongPaths;
using NorvoFen.Main.Code.AppHost;


namespace NorvoFen.Main.UI.Tools.SpellChecking
{
	public class SpellChecker : IDisposable
	{
		private readonly Form _owner;
		private SpellCheckerForm _form;
		private Spelling _spellCheckerEngine;
		private WordDictionary _wordDictionary;
		/// <summary>
		/// Lowercased words replaced during the current run, used by SpellChecker_MisspelledWord to
		/// suppress them.
		/// </summary>
		private readonly StringCollection _replacedWords = new StringCollection();
		/// <summary>
		/// Incremented by the delete, doubled-word and replace handlers; zero means the original
		/// text is returned.
		/// </summary>
		private int _changesCount;
		private bool _everShownDialog;
		private bool _endOfTextReached;
		private bool _finishedWithCancel;
		/// <summary>
		/// Text index of the previous misspelling event, or -1 before the first one.
		/// </summary>
		private int _lastTextIndex = -1;
		/// <summary>
		/// Only the first two characters count, lowercased, when cultureInfo resolves the language.
		/// </summary>
		private string _twoLetterDictionaryLanguage = "en";
		private bool _notifyUserOnFinish = true;
		private readonly Object _thisLock = new Object();


		public SpellChecker(Form owner)
		{
			lock(_thisLock) {
				_owner = owner;
			}
		}


		public string SpellCheckHtmlText(string textToCheck)
		{
			// Null, empty or whitespace-only input comes back as is without any dialog.
			if(textToCheck == null || textToCheck.Trim().Length <= 0) {
				return textToCheck;
			}

			lock(_thisLock) {

				string result;
				string oldText = textToCheck;

				textToCheck = forwardTranslateEntities(textToCheck);

				_form = new SpellCheckerForm();
				_form.HtmlTextToCheck = textToCheck;
				_form.ButtonPressed += Dialog_ButtonPressed;

				bool owner_Disabled = false;


				try {

					_wordDictionary = new WordDictionary();
					ZlpFileInfo dictFilePath = dictionaryFilePath;
					ZlpFileInfo userDictFilePath = userDictionaryFilePath;

					if(dictFilePath.Exists) {
						_wordDictionary.DictionaryFile = dictFilePath.Name;
						_wordDictionary.DictionaryFolder = dictFilePath.Directory.FullName;
					}
					else {
						_wordDictionary.DictionaryFile = String.Empty;
						_wordDictionary.DictionaryFolder = String.Empty;
					}

					_wordDictionary.EnableUserFile = true;
					_wordDictionary.UserFile = userDictFilePath.Name;
					_wordDictionary.UserFolder = userDictFilePath.Directory.FullName;

					// Per-run state is reset here because the same instance can check several
					// texts.
					_finishedWithCancel = false;
					_endOfTextReached = false;
					_changesCount = 0;
					_everShownDialog = false;
					_lastTextIndex = -1;
					_replacedWords.Clear();
					_spellCheckerEngine = new Spelling();
					_spellCheckerEngine.DeletedWord += SpellChecker_DeletedWord;
					_spellCheckerEngine.DoubledWord += SpellChecker_DoubledWord;
					_spellCheckerEngine.EndOfText += SpellChecker_EndOfText;
					_spellCheckerEngine.MisspelledWord += SpellChecker_MisspelledWord;
					_spellCheckerEngine.ReplacedWord += SpellChecker_ReplacedWord;
					_spellCheckerEngine.IgnoreHtml = true;
					// With ShowDialog false, misspellings reach this class through MisspelledWord
					// and are shown in SpellCheckerForm.
					_spellCheckerEngine.ShowDialog = false;
					_spellCheckerEngine.Dictionary = _wordDictionary;
					_spellCheckerEngine.WordIndex = 0;
					_spellCheckerEngine.Text = textToCheck;
					_owner.Enabled = false;
					_form.Owner = _owner;
					_form.SpellCulture = cultureInfo;
					owner_Disabled = true;

					try {

						bool isThereOopsForm = _spellCheckerEngine.SpellCheck();

						// The message loop keeps the UI alive while Dialog_ButtonPressed drives
						// the engine forward; it ends on EndOfText, Cancel or the form's
						// WantClose.
						if(isThereOopsForm && _everShownDialog) {
							Application.DoEvents();
							while(!_endOfTextReached && !_form.WantClose) {
								Application.DoEvents();
							}
						}
					}
					finally {
						// The outer finally repeats this cleanup only when owner_Disabled is still
						// true, that is, when an exception skipped this block.
						_owner.Enabled = true;
						_owner.Select();
						_owner.Focus();
						_form.Hide();
						_form.WantClose = true;
						_form.Close();
						owner_Disabled = false;
					}

					// The success notice appears only when no misspelling needed the form and the
					// user did not cancel.
					if(_notifyUserOnFinish && !_finishedWithCancel && !_everShownDialog) {
						MainHost.Current.MessageBoxShow(_owner, Resources.Str_SpellChecker_SuccessfullyFinishedSpellChecking, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}

					if(_changesCount > 0) {
						result = backTranslateEntities(_spellCheckerEngine.Text);
					}
					else {
						// Returning the untouched input means masking and line-ending
						// normalization never leak, so a "\r\n" input without edits comes back
						// identical.
						result = oldText;
					}

					return result;
				}
				catch(CancelOperationException) {
					if(_spellCheckerEngine != null) {
						if(_changesCount > 0) {
							result = backTranslateEntities(_spellCheckerEngine.Text);
							return result;
						}
						return oldText;
					}
					return oldText;
				}
				catch(Exception ex) {
					if(ExceptionHelper.IsCancelOperationException(ex)) {
						if(_spellCheckerEngine != null) {
							if(_changesCount > 0) {
								result = backTranslateEntities(_spellCheckerEngine.Text);
								return result;
							}
							return oldText;
						}
						return oldText;
					}
					throw;
				}
				finally {
					if(owner_Disabled) {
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

		/// <summary>
		/// Only the form is disposed; the engine and dictionary are left alone.
		/// </summary>
		void IDisposable.Dispose()
		{
			if(_form != null) {
				_form.Dispose();
				_form = null;
			}
		}

		public void SetTwoLetterDictionaryLanguage(string value)
		{
			lock(_thisLock) {
				_twoLetterDictionaryLanguage = value;
			}
		}

		public bool NotifyUserOnFinish
		{
			set {
				lock(_thisLock) {
					_notifyUserOnFinish = value;
				}
			}

		}

		private void SpellChecker_DeletedWord(object sender, SpellingEventArgs e)
		{
			_changesCount++;
		}

		private void SpellChecker_DoubledWord(object sender, SpellingEventArgs e)
		{
			_changesCount++;
		}

		private void SpellChecker_EndOfText(object sender, EventArgs e)
		{
			_endOfTextReached = true;
		}

		private void SpellChecker_ReplacedWord(object sender, ReplaceWordEventArgs e)
		{
			_changesCount++;
			_replacedWords.Add(e.Word.ToLowerInvariant());
		}


		private void SpellChecker_MisspelledWord(object sender, SpellingEventArgs e)
		{
			if(!_replacedWords.Contains(e.Word.ToLowerInvariant())) {

				string toCheckLeft = e.TextIndex > 0 ?
					_spellCheckerEngine.Text[e.TextIndex - 1].ToString(CultureInfo.CurrentUICulture)
					: String.Empty;

				string toCheckRight = e.TextIndex + e.Word.Length < _spellCheckerEngine.Text.Length ?
					_spellCheckerEngine.Text[e.TextIndex + e.Word.Length].ToString(CultureInfo.CurrentUICulture)
					: String.Empty;

				// A word framed by "&" and ";" is an unmasked entity name: in "&copy;" the word
				// "copy" has "&" on its left and ";" on its right, so it is skipped.
				bool isEntity = (toCheckLeft == "&" && toCheckRight == ";");
				if(!isEntity) {

					// The form text is refreshed because earlier replacements may have changed the
					// engine text.
					_form.HtmlTextToCheck = _spellCheckerEngine.Text;
					_form.SetWordInQuestion(e.Word, e.TextIndex);
					_spellCheckerEngine.Suggest();
					_form.Suggestions = new StringCollection(_spellCheckerEngine.Suggestions.ToArray(typeof(string)) as string[]);
					_form.ResetChangeToText();
					_form.Show(_owner);
					_everShownDialog = true;
				}
			}
			else {
				if(_lastTextIndex >= e.TextIndex) {
					// end of text because this spelled word is a word we triggered earlier
					_endOfTextReached = true;
				}
			}
			// Updated for every event, including skipped entities and suppressed replaced words.
			_lastTextIndex = e.TextIndex;
		}

		private void Dialog_ButtonPressed(object sender, EventArgs e)
		{
			// Cancel ends the loop and marks the run cancelled. OK or None apply the advanced
			// choice and resume the engine unless the end was already reached. Any other result
			// does nothing.
			switch(_form.DialogResult) {
				case DialogResult.Cancel:
					_finishedWithCancel = true;
					_endOfTextReached = true;
					break;
				case DialogResult.None:
				case DialogResult.OK:
					switch(_form.AdvancedDialogResult) {
						case SpellCheckerAdvancedDialogResult.Add:
							// The dictionary receives the form's ChangeToWord, not the word from
							// the event.
							_spellCheckerEngine.Dictionary.Add(_form.ChangeToWord);
							if(!_endOfTextReached) {
								_spellCheckerEngine.SpellCheck();
							}
							break;
						case SpellCheckerAdvancedDialogResult.Change:
							_spellCheckerEngine.ReplaceWord(_form.ChangeToWord);
							if(!_endOfTextReached) {
								_spellCheckerEngine.SpellCheck();
							}
							break;
						case SpellCheckerAdvancedDialogResult.ChangeAll:
							_spellCheckerEngine.ReplaceAllWord(_form.ChangeToWord);
							if(!_endOfTextReached) {
								_spellCheckerEngine.SpellCheck();
							}
							break;
						case SpellCheckerAdvancedDialogResult.Ignore:
							_spellCheckerEngine.IgnoreWord();
							if(!_endOfTextReached) {
								_spellCheckerEngine.SpellCheck();
							}
							break;
						case SpellCheckerAdvancedDialogResult.IgnoreAll:
							_spellCheckerEngine.IgnoreAllWord();
							if(!_endOfTextReached) {
								_spellCheckerEngine.SpellCheck();
							}
							break;
						default:
							break;
					}
					break;
				default:
					break;
			}
		}


		[Localizable(false)]
		private static string forwardTranslateEntities(string text)
		{
			// Line endings become "\n". backTranslateEntities turns every "\n" into "\r\n", so an
			// edited text that used bare "\n" comes back with "\r\n".
			text = text.Replace("\r\n", "\n");
			text = text.Replace("\r", "\n");
			// Each entity becomes a comment the engine ignores plus one space that keeps word
			// boundaries. "a&nbsp;b" becomes "a<!--entity:&nbsp;--> b", and the back translation
			// removes exactly that space.
			text = text.Replace("&nbsp;", "<!--entity:&nbsp;--> ");
			text = text.Replace("&lt;", "<!--entity:&lt;--> ");
			text = text.Replace("&gt;", "<!--entity:&gt;--> ");
			// "&amp;" keeps a literal "&" between two comments; the back translation needs this
			// exact sequence unchanged to restore it.
			text = text.Replace("&amp;", "<!--entity:&amp;-->&<!--/entity:&amp;-->");
			return text;
		}

		[Localizable(false)]
		private static string backTranslateEntities(string text)
		{
			text = text.Replace("\n", "\r\n");
			text = text.Replace("<!--entity:&nbsp;--> ", "&nbsp;");
			text = text.Replace("<!--entity:&lt;--> ", "&lt;");
			text = text.Replace("<!--entity:&gt;--> ", "&gt;");
			text = text.Replace("<!--entity:&amp;-->&<!--/entity:&amp;-->", "&amp;");
			return text;
		}


		private ZlpFileInfo dictionaryFilePath
		{
			get
			{
				// Main dictionary in the applications folder, named "<language>.dic", for example
				// "de.dic".
				ZlpFileInfo result = new ZlpFileInfo(
					PathHelper.Combine(
					MainHost.Current.ApplicationsFolder.FullName,
					String.Format("{0}.dic", cultureInfo.TwoLetterISOLanguageName)
					));
				return result;
			}
		}

		private ZlpFileInfo userDictionaryFilePath
		{
			get
			{
				// User dictionary in the current user's storage folder, named
				// "<language>.user.dic".
				ZlpFileInfo result = new ZlpFileInfo(
					PathHelper.Combine(
					((RuntimeBaseHost)MainHost.Current).CurrentUserStorageBaseFolderPath.FullName,
					String.Format("{0}.user.dic", cultureInfo.TwoLetterISOLanguageName)
					));
				return result;
			}
		}


		private CultureInfo cultureInfo
		{
			get
			{
				// "DE-at" becomes "de". Null, empty or one-character values fall back to "en"
				// before CultureHelper maps the result to a supported culture.
				string twoLetterIsoLanguageName = string.Empty;
				if(_twoLetterDictionaryLanguage != null &&
					_twoLetterDictionaryLanguage.Length >= 2) {
					twoLetterIsoLanguageName = _twoLetterDictionaryLanguage.Substring(0, 2);
					twoLetterIsoLanguageName = twoLetterIsoLanguageName.ToLowerInvariant();
				}

				if(String.IsNullOrEmpty(twoLetterIsoLanguageName)) {
					twoLetterIsoLanguageName = "en";
				}

				return CultureHelper.GetSupportedSpellCheckerCultureFromTwoLetterIsoLanguageName(twoLetterIsoLanguageName);
			}
		}

	}
}
