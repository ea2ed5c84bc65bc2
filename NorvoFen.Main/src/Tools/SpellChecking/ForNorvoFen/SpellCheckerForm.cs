/*
 * Runs a modal spell-check dialog over a piece of text and returns the checked text.
 * SpellCheckerController resolves a culture from a stored language setting and uses it to build
 * the main and per-user dictionary paths. It packs these, with the text and the notify flag, into
 * a SpellCheckerFormInput for SpellCheckerForm. The owner form shows a wait cursor from
 * construction until Dispose, so the controller belongs in a using block.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using ZetaLongPaths;

using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;

namespace NorvoFen.Main.Tools.SpellChecking.ForNorvoFen {
    /// <summary>
    /// One check's settings, filled by SpellCheckHtmlText and passed to
    /// SpellCheckerForm.Initialize.
    /// </summary>
    internal class SpellCheckerFormInput {
        public string TextToCheck { get; set; }
        public ZlpFileInfo DictionaryFilePath { get; set; }
        public ZlpFileInfo UserDictionaryFilePath { get; set; }
        public bool NotifyUserOnFinish { get; set; }
        public CultureInfo CultureInfo { get; set; }
    }

    public class SpellCheckerController : IDisposable {
        private readonly Form _ownerForm;
        private SpellCheckerForm _spellCheckerForm;
        private string _twoLetterDictionaryLanguage = "en";

        public SpellCheckerController(Form ownerForm) {
            _ownerForm = ownerForm;
            _ownerForm.Cursor = Cursors.WaitCursor;
            NotifyUserOnFinish = true;
        }

        /// <summary>
        /// Set to true by the constructor and copied into each dialog input.
        /// </summary>
        public bool NotifyUserOnFinish { private get; set; }

        /// <summary>
        /// Both paths are recomputed on every access, and the file name comes from the resolved
        /// culture's TwoLetterISOLanguageName, not from the raw setting.
        /// </summary>
        private ZlpFileInfo dictionaryFilePath => ((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.ApplicationsFolder.CombineFile(cultureInfo.TwoLetterISOLanguageName + ".dic");
        private ZlpFileInfo userDictionaryFilePath => ((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.CurrentUserStorageBaseFolderPath.CombineFile(cultureInfo.TwoLetterISOLanguageName + ".user.dic");

        /// <summary>
        /// Only the first two characters count, lowercased, so "DE-ch" becomes "de"; null, "" or a
        /// single character such as "x" falls back to "en" before CultureHelper picks the culture.
        /// </summary>
        private CultureInfo cultureInfo {
            get {
                string twoLetterIsoLanguageName = string.Empty;
                if (_twoLetterDictionaryLanguage != null && _twoLetterDictionaryLanguage.Length >= 2) {
                    twoLetterIsoLanguageName = _twoLetterDictionaryLanguage.Substring(0, 2);
                    twoLetterIsoLanguageName = twoLetterIsoLanguageName.ToLowerInvariant();
                }
                if (string.IsNullOrEmpty(twoLetterIsoLanguageName)) {
                    twoLetterIsoLanguageName = "en";
                }
                CultureInfo result = CultureHelper.GetSupportedSpellCheckerCultureFromTwoLetterIsoLanguageName(twoLetterIsoLanguageName);
                return result;
            }
        }

        void IDisposable.Dispose() {
            if (_spellCheckerForm != null) {
                _spellCheckerForm.Dispose();
                _spellCheckerForm = null;
            }
            _ownerForm.Cursor = Cursors.Default;
        }

        public string SpellCheckHtmlText(string textToCheck) {
            // Null or whitespace-only text comes back unchanged, and no dialog is shown.
            if (textToCheck == null || textToCheck.Trim().Length <= 0) {
                return textToCheck;
            }

            using (var input = new SpellCheckerForm()) {
                input.Initialize(new SpellCheckerFormInput() {
                    TextToCheck = textToCheck,
                    DictionaryFilePath = dictionaryFilePath,
                    UserDictionaryFilePath = userDictionaryFilePath,
                    NotifyUserOnFinish = NotifyUserOnFinish,
                    CultureInfo = cultureInfo,
                });
                // ShowDialog blocks until the dialog closes, so GetResult is read before the using
                // block disposes the form.
                input.ShowDialog(_ownerForm);
                return input.GetResult();
            }
        }

        /// <summary>
        /// Takes effect on the next SpellCheckHtmlText call, since the culture and paths are
        /// resolved per call.
        /// </summary>
        public void SetTwoLetterDictionaryLanguage(string value) {
            _twoLetterDictionaryLanguage = value;
        }
    }
}
