using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMemoEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTab;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Tools {
	public class CheckHyperlinksSkinnedWizardForm : DevExpressXtraFormBase {

		/// <summary>
		/// One row of the findings grid: the page or article with bad links, plus its messages as
		/// one line and in full.
		/// </summary>
		private class ProgressInfo {

			/// <summary>
			/// The page or article the finding belongs to.
			/// </summary>
			public object Item { get; set; }

			/// <summary>
			/// Set for page findings and for article findings, so Gehe zu can always open the page.
			/// </summary>
			public IWebPage Page { get; set; }

			/// <summary>
			/// Null for findings on the page itself; then PageItemID reports 0.
			/// </summary>
			public WebArticle Article { get; set; }

			public string Name { get; set; }

			/// <summary>
			/// The single-line form of FullDescription, shown in the grid's Beschreibung column.
			/// </summary>
			public string Description { get; set; }

			public string FullDescription { get; set; }

			/// <summary>
			/// Builds the details text. Without a Name it returns FullDescription; without a
			/// FullDescription it returns Name; otherwise it joins them with a blank line. Each
			/// line break in the trimmed description is doubled: Name "Page A" and "x,\r\ny" give
			/// "Page A\r\n\r\nx,\r\n\r\ny".
			/// </summary>
			public string FullDescriptionIntelligent {
				get {
					if (string.IsNullOrEmpty(this.Name))
						return this.FullDescription;
					if (string.IsNullOrEmpty(this.FullDescription))
						return this.Name;
					string fullDesc = this.FullDescription.Trim();
					fullDesc = fullDesc.Replace(Environment.NewLine,
						Environment.NewLine + Environment.NewLine);
					return string.Format("{0}{1}{1}{2}",
						this.Name, Environment.NewLine, fullDesc);
				}
			}

		}

		/// <summary>
		/// The two check choices, copied from the check boxes on the UI thread before the worker
		/// starts, so the worker never reads the controls.
		/// </summary>
		private class ScanInfo {

			public bool CheckInternalHyperLinks { get; set; }

			public bool CheckExternalHyperLinks { get; set; }

		}

		/// <summary>
		/// Static, so the findings outlive this form and are shown again on the next opening. The
		/// worker clears and fills it, and the UI reads it after completion.
		/// </summary>
		private static readonly List<ProgressInfo> CacheForLastScanResult = new List<ProgressInfo>();
		/// <summary>
		/// The lower-cased project folder of the last opening, compared in Load to decide whether
		/// the cached findings still apply.
		/// </summary>
		private static string _cacheForLastProjectPath;
		
		/// <summary>
		/// Set once the user has confirmed cancelling a running scan. It keeps the form open until
		/// the worker ends, then closes it with Cancel.
		/// </summary>
		private bool _closeOnCancel;
		/// <summary>
		/// Results per external URL, keyed by the URL's original text, for the lifetime of this
		/// form instance only.
		/// </summary>
		private readonly Dictionary<string, string> _cacheForExternalHyperlinkResults = new Dictionary<string, string>();
		/// <summary>
		/// The error the Details button on the error page shows as a trace. It is set from a failed
		/// run or from a hyperlink parser error.
		/// </summary>
		private Exception _exception;
		/// <summary>
		/// The finding picked with Gehe zu; PageID and PageItemID read from it.
		/// </summary>
		private ProgressInfo _gotoItem;

		public CheckHyperlinksSkinnedWizardForm() {
			this.InitializeComponent();
			if (!this.DesignMode)
				this.buttonDetailsDialog.ForeColor = SkinHelper.DialogElementTextColor;
		}

		/// <summary>
		/// 0 when nothing was picked or the finding has no page.
		/// </summary>
		public int PageID {
			get {
				if (_gotoItem != null &&
					_gotoItem.Page != null)
					return _gotoItem.Page.ID;
				return 0;
			}
		}

		/// <summary>
		/// The article's ID, or 0 when nothing was picked or the finding is on a page itself.
		/// </summary>
		public int PageItemID {
			get {
				if (_gotoItem != null &&
					_gotoItem.Article != null)
					return _gotoItem.Article.ID;
				return 0;
			}
		}

		/// <summary>
		/// Resets the wizard buttons and then adapts them to the current page. Reaching the final
		/// else means the page is none of the five pages handled here.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information) {
			if (this.UuiController.ShouldProcess(information)) {
				base.DoUpdateUI(information);
				this.wizardControl.ResetButtons();
				this.wizardTopPanel.Visible = this.wizardControl.SelectedTabPage.WantShowTopWizardPanel();
				if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage) {
					this.wizardControl.PreviousButton.Visible = false;
					// Start is possible only with at least one kind of check chosen.
					this.wizardControl.NextButton.Enabled = internalHyperlinksCheckBox.Checked ||
																 externalHyperlinksCheckBox.Checked;
					this.wizardControl.NextButton.Text = Resources.CheckHyperlinksWizardForm_wizardControl_CustomizeCommandButtons_Start;
					// Standard is offered only while one of the two boxes is unchecked, because it
					// checks both.
					CmdDefaults.Visible = !internalHyperlinksCheckBox.Checked ||
											 !externalHyperlinksCheckBox.Checked;
				}
				else if (this.wizardControl.SelectedTabPage == this.progressWizardPage) {
					this.wizardControl.PreviousButton.Visible = false;
					this.wizardControl.NextButton.Visible = false;
					// After a confirmed cancel, Cancel stays disabled until the worker finishes
					// and closes the form.
					if (_closeOnCancel)
						this.wizardControl.CancelButton.Enabled = false;
				}
				else if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage) {
					this.wizardControl.NextButton.Enabled = false;
				}
				else if (this.wizardControl.SelectedTabPage == this.successWizardPage) {
					this.wizardControl.PreviousButton.Visible = false;
					this.wizardControl.NextButton.Visible = false;
					this.wizardControl.CancelButton.Text = Resources.SR_WebProjectCreateWizardForm_Close;
				}
				else if (this.wizardControl.SelectedTabPage == this.invalidHyperlinksWizardPage) {
					this.wizardControl.NextButton.Visible = false;
					this.wizardControl.CancelButton.Text = Resources.SR_WebProjectCreateWizardForm_Close;
					// Previous takes Next's place and becomes "check again", which leads back to
					// the welcome page.
					this.wizardControl.PreviousButton.Location = this.wizardControl.NextButton.Location;
					this.wizardControl.PreviousButton.Text = Resources.CheckHyperlinksSkinnedWizardForm_CheckAgain;
					// Gehe zu and Details need exactly one selected row, and that row must be a
					// data row, not a group row.
					this.buttonGoto.Enabled = this.buttonDetailsDialog.Visible = 
												 (this.linksGridView.SelectedRowsCount == 1) &&
												 this.linksGridView.IsDataRow(this.linksGridView.GetSelectedRows()[0]);
				}
				else {
					throw new Exception();
				}
			}
		}

		#region Form-Events

		private void CheckHyperlinksWizardForm_Load(object sender, EventArgs e) {
			if (this.DesignMode)
				return;
			// Lists and items are filled before the saved choices are restored, so the restored
			// values are not overwritten.
			this.CenterToParent();
			this.InitiallyFillLists();
			this.FillItemToControls();
			// Restores each box by its control name; the current Checked value is the fallback
			// when nothing has been saved.
			this.internalHyperlinksCheckBox.Checked = ConvertHelper.ToBoolean(
				PersistanceHelper.RestoreValue(this.internalHyperlinksCheckBox.Name, this.internalHyperlinksCheckBox.Checked));
			this.externalHyperlinksCheckBox.Checked = ConvertHelper.ToBoolean(
				PersistanceHelper.RestoreValue(this.externalHyperlinksCheckBox.Name, this.externalHyperlinksCheckBox.Checked));
			// Lower-cased, so folder paths that differ only in letter case count as the same
			// project.
			string newProjectPath = MainHost.Instance.WebProject.SettingsGeneral.BaseFolder.FullName.ToLowerInvariant();
			// Cached findings are shown only if they came from the same project folder, or if no
			// folder was recorded yet; otherwise they are dropped.
			if (CacheForLastScanResult.Count > 0 &&
				(_cacheForLastProjectPath == null ||
				 _cacheForLastProjectPath == newProjectPath))
				this.wizardControl.SelectedTabPage = this.invalidHyperlinksWizardPage;
			else
				CacheForLastScanResult.Clear();
			_cacheForLastProjectPath = newProjectPath;
			this.PerformUpdateUI();
		}

		private void CheckHyperlinksWizardForm_FormClosing(object sender, FormClosingEventArgs e) {
			// While a scan runs, the user cannot close the form by the window; only the wizard's
			// cancel path ends a running scan.
			if (e.CloseReason == CloseReason.UserClosing &&
				this.scanningBackgroundWorker.IsBusy) {
				e.Cancel = true;
				return;
			}
			// Waits for the worker to stop before the choices are saved and the form goes away.
			this.checkStopScanningBackgroundWorker(true);
			this.FillControlsToItem();
			// Saved under the same control-name keys that Load restores from.
			PersistanceHelper.SaveValue(this.internalHyperlinksCheckBox.Name, this.internalHyperlinksCheckBox.Checked);
			PersistanceHelper.SaveValue(this.externalHyperlinksCheckBox.Name, this.externalHyperlinksCheckBox.Checked);
		}

		#endregion Form-Events

		#region ScanningBackgroundWorker-Events

		private void scanningBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
			// Runs on the worker thread before any resource strings are formatted there.
			MainHost.Instance.ApplyCulture();
			// Each run starts from an empty result list, so an aborted run leaves only the
			// findings collected up to that point.
			CacheForLastScanResult.Clear();
			ScanInfo scanInfo = (ScanInfo)e.Argument;
			// Every page regardless of active or dirty state, so inactive pages are scanned too.
			IntCollection pageIDs = MainHost.Instance.WebProject.PageManager.GetAllPageIDs(PageRetrieveActiveMode.All, PageRetrieveDirtyMode.All, StoreInformation.All);
			foreach (int pageID in pageIDs) {
				// Cancellation is checked before each page and before each article, so a cancel
				// takes effect after the current item.
				if (this.scanningBackgroundWorker.CancellationPending) {
					e.Cancel = true;
					return;
				}
				WebPage page = MainHost.Instance.WebProject.PageManager.GetPageByID(pageID);
				// Only the text is reported; the percentage stays 0.
				this.scanningBackgroundWorker.ReportProgress(0, 
					string.Format(Resources.Str_UITools_CheckingPage, 
						page.Name));
				string error;
				// A page with at least one bad link becomes one finding that combines all its
				// messages.
				if (this.processItem(page, out error, scanInfo)) {
					CacheForLastScanResult.Add(
						new ProgressInfo {
							Item = page,
							Page = page,
							Article = null,
							Description = makeSingleLineDescription(error),
							FullDescription = error,
							Name = string.Format(Resources.Str_UITools_Page, page.Name)
						});
				}
				{
					// Each article of the page is checked on its own; a null article list is
					// skipped.
					var articles = page.PageManager.GetArticles(page,
						PageRetrieveActiveMode.All);
					if (articles != null) {
						foreach (WebArticle article0 in articles) {
							if (this.scanningBackgroundWorker.CancellationPending) {
								e.Cancel = true;
								return;
							}
							WebArticle article = article0;
							// An article finding keeps its page too, so Gehe zu can open the page
							// and select the article.
							if (this.processItem(article, out error, scanInfo)) {
								CacheForLastScanResult.Add(
									new ProgressInfo {
										Item = article,
										Article = article,
										Page = page,
										Description = makeSingleLineDescription(error),
										FullDescription = error,
										Name = string.Format(Resources.Str_UITools_Article, article.Name)
									});
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns a multi-line message into one line for the grid. CRLF and CR become LF, each LF
		/// becomes a space, and two passes shrink runs of spaces, so four spaces become one.
		/// </summary>
		private static string makeSingleLineDescription(string description) {
			if (string.IsNullOrEmpty(description))
				return description;
			description = description.Replace("\r\n", "\n");
			description = description.Replace('\r', '\n');
			description = description.Replace("\n", " ");
			description = description.Replace("  ", " ");
			description = description.Replace("  ", " ");
			// Longer texts are cut to exactly 20000 characters: 19997 characters followed by
			// "...".
			const int maxLength = 20000;
			if (description.Length <= maxLength)
				return description;
			return description.Substring(0, maxLength - "...".Length) + "...";
		}

		/// <summary>
		/// Checks the page's Excerpt. It returns true and the joined messages when any link is bad,
		/// and an empty description otherwise.
		/// </summary>
		private bool processItem(WebPage page, out string description, ScanInfo scanInfo) {
			string text = page.Excerpt;
			var invalidDescriptions = checkStream(text, scanInfo);
			description = createDescription(invalidDescriptions);
			return invalidDescriptions.Count > 0;
		}

		/// <summary>
		/// Same as the page overload, but the text comes from the article's CalcExcerpt.
		/// </summary>
		private bool processItem(WebArticle article, out string description, ScanInfo scanInfo) {
			string text = article.CalcExcerpt();
			var invalidDescriptions = checkStream(text, scanInfo);
			description = createDescription(invalidDescriptions);
			return invalidDescriptions.Count > 0;
		}

		/// <summary>
		/// Collects one message per bad link in a HashSet, so identical messages from one text
		/// count once. Empty or null text yields no messages.
		/// </summary>
		private HashSet<string> checkStream(string stream, ScanInfo scanInfo) {
			var resultDescriptions = new HashSet<string>();
			if (!string.IsNullOrEmpty(stream)) {
				MatchCollection matches;
				if (scanInfo.CheckInternalHyperLinks) {
					matches = Regex.Matches(stream, @"\boid://(?:([^\./]+?)\.)?(\w+?)/([\w/$ÖÄÜöäüß\.\{\}\-]+)");
					foreach (Match match in matches) {
						List<Group> groups = match.GetEffectiveMatchGroups();
						string templateName;
						string type;
						string objectID;
						// Three effective groups mean that no template part matched; four mean
						// that it did.
						if (groups.Count == 3) {
							templateName = null;
							type = groups[1].Value;
							objectID = groups[2].Value;
						}
						else if (groups.Count == 4) {
							templateName = groups[1].Value;
							type = groups[2].Value;
							objectID = groups[3].Value;
						}
						else {
							throw new Exception();
						}
						// Types are compared in lower case, so "Page" and "page" are treated
						// alike.
						type = type.ToLowerInvariant();
						if (string.IsNullOrEmpty(templateName)) {
							// Without a template, image and file links must exist. Page and
							// article links must also be active; a missing one and an inactive one
							// get different messages.
							if (type == "image") {
								WebImageAsset image = MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(objectID);
								if (image.IsNullOrEmpty()) {
									string descript = string.Format(
										Resources.Str_UITools_ImageLinkNotFound, objectID);
									resultDescriptions.Add(descript);
								}
							}
							else if (type == "file") {
								WebFileAsset file = MainHost.Instance.WebProject.AssetManager.GetFileAssetByObjectID(objectID);
								if (file.IsNullOrEmpty()) {
									string descript = string.Format(
										Resources.Str_UITools_FileLinkNotFound, objectID);
									resultDescriptions.Add(descript);
								}
							}
							else if (type == "page") {
								WebPage p = MainHost.Instance.WebProject.PageManager.GetPageByObjectID(objectID);
								if (p.IsNullOrEmpty()) {
									string descript = string.Format(
										Resources.Str_UITools_PageLinkNotFound, objectID);
									resultDescriptions.Add(descript);
								}
								else if (!WebPageManager.IsPageActive(p)) {
									string descript = string.Format(
										Resources.Str_UITools_PageLinkToAnInactivePage, objectID);
									resultDescriptions.Add(descript);
								}
							}
							else if (type == "article") {
								WebArticle p = MainHost.Instance.WebProject.ArticleManager.GetPageItemByObjectID(objectID);
								if (p.IsNullOrEmpty()) {
									string descript = string.Format(
										Resources.Str_UITools_ArticleLinkNotFound, objectID);
									resultDescriptions.Add(descript);
								}
								else if (!WebArticleManager.IsItemActive(p)) {
									string descript = string.Format(
										Resources.Str_UITools_LinkToAnInactiveArticledatabase, objectID);
									resultDescriptions.Add(descript);
								}
							}
						}
						else {
							// With a template, only page links are checked; other types are not
							// checked at all.
							if (type == "page") {
								WebPage p = MainHost.Instance.WebProject.PageManager.GetPageByObjectID(objectID);
								if (p.IsNullOrEmpty()) {
									string descript = string.Format(
										Resources.Str_UITools_PageLinkToInTemplateNotFound, objectID, templateName);
									resultDescriptions.Add(descript);
								}
								else if (!WebPageManager.IsPageActive(p)) {
									string descript = string.Format(
										Resources.Str_UITools_TemplateProjectLinksToAnInactivePage, objectID, templateName);
									resultDescriptions.Add(descript);
								}
							}
						}
					}
				}
				if (scanInfo.CheckExternalHyperLinks) {
					HyperlinkParser hyperParser = new HyperlinkParser();
					IList<Uri> displayAllHyperlinks;
					// A parser failure does not stop the scan. Its message becomes a finding of
					// this text, and the parser's last error is kept for the Details button.
					try {
						displayAllHyperlinks = hyperParser.ExtractAllHyperlinks(stream);
					}
					catch (Exception ex) {
						displayAllHyperlinks = null;
						resultDescriptions.Add(ex.Message);
						this._exception = hyperParser.LastError;
					}
					if (displayAllHyperlinks != null) {
						foreach (Uri absoluteUri in displayAllHyperlinks) {
							// Relative links are skipped; only absolute ones go on to the check,
							// which then keeps only http and https.
							if (absoluteUri.IsAbsoluteUri) {
								string invalidDescription = checkExternalHyperlink(absoluteUri);
								if (!string.IsNullOrEmpty(invalidDescription)) {
									resultDescriptions.Add(invalidDescription);
								}
							}
						}
					}
				}
			}
			return resultDescriptions;
		}

		/// <summary>
		/// Joins the messages with a comma and a line break: {"A","B"} gives "A,\r\nB". Null or
		/// empty input gives an empty string.
		/// </summary>
		private static string createDescription(ICollection<string> invalidDescriptions) {
			string description = string.Empty;
			if (invalidDescriptions != null &&
				invalidDescriptions.Count > 0) {
				foreach (string item in invalidDescriptions) {
					if (!string.IsNullOrEmpty(description))
						description += "," + Environment.NewLine;
					description += item;
				}
			}
			return description;
		}

		/// <summary>
		/// Returns the checker's message for a bad link, or null or empty when the link is fine.
		/// Any scheme other than http or https returns null without a check.
		/// </summary>
		private string checkExternalHyperlink(Uri absoluteUri) {
			if (absoluteUri.Scheme == Uri.UriSchemeHttp ||
				absoluteUri.Scheme == Uri.UriSchemeHttps) {
				string result;
				// Each distinct URL text is checked once per form instance; a repeat within the
				// scan reuses the stored result.
				if (_cacheForExternalHyperlinkResults.TryGetValue(absoluteUri.OriginalString, out result)) {
					return result;
				}
				result = HyperLinkChecker.Check(this, absoluteUri);
				_cacheForExternalHyperlinkResults[absoluteUri.OriginalString] = result;
				return result;
			}
			return null;
		}

		/// <summary>
		/// Runs on the UI thread and shows the page name passed by ReportProgress.
		/// </summary>
		private void scanningBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			string userState = e.UserState as string;
			this.progressControl.Text = userState;
		}

		private void scanningBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			// A cancelled run, or one the user asked to cancel, closes the form with Cancel before
			// any error is looked at.
			if (e.Cancelled || e.Error.IsOperationCanceledException() || _closeOnCancel) {
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			else if (e.Error != null) {
				// The unwrapped exception is kept for the Details trace, and its message is shown
				// in the memo.
				this._exception = ExceptionHelper.CheckUnwindAutomatially(e.Error);
				this.errorTextMemoEdit.Text = ExceptionHelper.CheckUnwindAutomatially(e.Error).Message;
				this.wizardControl.SelectedTabPage = this.errorOccurredWizardPage;
				this.PerformUpdateUI();
			}
			else {
				// With findings, the invalid-links page is shown; selecting it raises
				// SelectedPageChanging, which binds the grid.
				this.wizardControl.SelectedTabPage = CacheForLastScanResult.Count > 0
														? this.invalidHyperlinksWizardPage
														: this.successWizardPage;
				this.successWizardPage.PutInto("Alle Links sind in Ordnung");
				this.PerformUpdateUI();
			}
		}

		#endregion ScanningBackgroundWorker-Events

		#region Methods

		/// <summary>
		/// Copies the check choices into a ScanInfo and starts the worker. The update before and
		/// after the start lets the buttons reflect both the progress page and the busy worker.
		/// </summary>
		private void doCheckHyperlinks() {
			ScanInfo scanInfo = new ScanInfo {
				CheckInternalHyperLinks = internalHyperlinksCheckBox.Checked,
				CheckExternalHyperLinks = externalHyperlinksCheckBox.Checked,
			};
			this.PerformUpdateUI();
			this.scanningBackgroundWorker.RunWorkerAsync(scanInfo);
			this.PerformUpdateUI();
		}

		#endregion Methods

		#region WizardControl-Events

		/// <summary>
		/// On the progress page, Cancel asks first. Yes with a running worker sets _closeOnCancel
		/// and keeps the form open (DialogResult None) until the worker completes and
		/// RunWorkerCompleted closes it. No, or a second cancel, also keeps it open. On the success
		/// page, Cancel serves as Close with OK; elsewhere it closes with Cancel.
		/// </summary>
		private void wizardControl_CancelButtonClick(object sender, EventArgs e) {
			if (this.wizardControl.SelectedTabPage == this.progressWizardPage) {
				if (!_closeOnCancel && MainHost.Instance.MessageBoxShow(this,
					Resources.Str_UIHelper_DoYouReallyWantToCancelTheCurrentOperation,
					RuntimeBaseConfiguration.ApplicationTitle,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
					// Only when the worker was actually busy and received the cancel request does
					// the form wait for its completion.
					if (this.checkStopScanningBackgroundWorker(false)) {
						_closeOnCancel = true;
						this.DialogResult = DialogResult.None;
					}
				}
				else {
					this.DialogResult = DialogResult.None;
				}
			}
			else if (this.wizardControl.SelectedTabPage == this.successWizardPage) {
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else {
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			this.PerformUpdateUI();
		}

		private void wizardControl_NextButtonClick(object sender, EventArgs e) {
			// Switches to the progress page first, then starts the scan.
			if (this.wizardControl.SelectedTabPage == this.welcomeWizardPage) {
				this.wizardControl.SelectedTabPage = this.progressWizardPage;
				this.doCheckHyperlinks();
			}
			else if (this.wizardControl.SelectedTabPage == this.invalidHyperlinksWizardPage) {
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else if (this.wizardControl.SelectedTabPage == this.successWizardPage) {
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			this.PerformUpdateUI();
		}

		/// <summary>
		/// From the error, success and invalid-links pages, Previous returns to the welcome page so
		/// a new scan can be started.
		/// </summary>
		private void wizardControl_PreviousButtonClick(object sender, EventArgs e) {
			if (this.wizardControl.SelectedTabPage == this.errorOccurredWizardPage) {
				this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
			}
			else if (this.wizardControl.SelectedTabPage == this.successWizardPage) {
				this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
			}
			else if (this.wizardControl.SelectedTabPage == this.invalidHyperlinksWizardPage) {
				this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
			}
			this.PerformUpdateUI();
		}

		/// <summary>
		/// Stopt <see cref="BackgroundWorker"/> für das Scanning, falls er läuft.
		/// </summary>
		/// <param name="wait"><b>true</b> => blockt bis <c>scanningBackgroundWorker</c> beendet wurde.</param>
		/// <returns><b>true</b> => Hat <c>scanningBackgroundWorker</c> gestoppt werden müssen.</returns>
		private bool checkStopScanningBackgroundWorker(bool wait) {
			if (this.scanningBackgroundWorker.IsBusy) {
				this.scanningBackgroundWorker.CancelAsync();
				if (wait) {
					// Waits by sleeping 200 ms and pumping messages with Application.DoEvents, so
					// ProgressChanged and RunWorkerCompleted, which are posted to this UI thread,
					// can still run while the worker winds down.
					while (this.scanningBackgroundWorker.IsBusy) {
						System.Threading.Thread.Sleep(200);
						Application.DoEvents();
					}
					return false;
				}
				else {
					// Without waiting, the worker keeps running until its next CancellationPending
					// check.
					return true;
				}
			}
			else {
				return false;
			}
		}
		
		private void wizardControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
		}

		private void wizardControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e) {
			// The grid gets an array copy of the findings each time the invalid-links page is
			// entered, so a later Clear of the static list does not change the rows on display.
			if (e.Page == this.invalidHyperlinksWizardPage) {
				this.linksGridControl.DataSource = CacheForLastScanResult.ToArray();
				this.linksGridView.RefreshData();
				this.PerformUpdateUI();
			}
		}

		#endregion WizardControl-Events

		/// <summary>
		/// The Details button of the error page shows the trace of _exception in a text box.
		/// </summary>
		private void mySimpleButton1_Click(object sender, EventArgs e) {
			string contents = Logger.MakeTraceMessage(_exception);
			using (TextBoxForm tbf = new TextBoxForm(
				contents,
				Resources.SR_ErrorMessage,
				0,
				null)) {
				tbf.ShowDialog(this);
			}
		}

		/// <summary>
		/// Wired to the internal-links check box, so that Start and Standard follow its state.
		/// </summary>
		private void publishToFtpCheckBox_CheckedChanged(object sender, EventArgs e) {
			this.PerformUpdateUI();
		}

		/// <summary>
		/// Wired to the external-links check box, for the same reason.
		/// </summary>
		private void ftpServerComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			this.PerformUpdateUI();
		}

		#region LinksGridView-Events

		private void linksGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
			this.PerformUpdateUI();
		}

		private void linksGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
			this.PerformUpdateUI();
		}

		/// <summary>
		/// Takes the single selected row (DoUpdateUI enables the button only then) and sets Abort
		/// as the dialog result; the owner then reads PageID and PageItemID.
		/// </summary>
		private void buttonGoto_Click(object sender, EventArgs e) {
			this._gotoItem =
				(ProgressInfo)this.linksGridView.GetRow(this.linksGridView.GetSelectedRows()[0]);
			this.DialogResult = DialogResult.Abort;
		}

		#endregion LinksGridView-Events

		/// <summary>
		/// Checks both kinds of link check, after which Standard hides itself.
		/// </summary>
		private void CmdDefaults_Click(object sender, EventArgs e) {
			internalHyperlinksCheckBox.Checked = true;
			externalHyperlinksCheckBox.Checked = true;
			this.PerformUpdateUI();
		}

		/// <summary>
		/// The UI is updated first, so buttonGoto.Enabled reflects the row just double-clicked.
		/// </summary>
		private void linksGridView_DoubleClick(object sender, EventArgs e) {
			this.PerformUpdateUI();
			if (this.buttonGoto.Enabled) {
				this.buttonGoto.PerformClick();
			}
		}

		/// <summary>
		/// Shows the full text of the selected finding, titled with the link's caption.
		/// </summary>
		private void buttonDetailsDialog_OpenLink(object sender, OpenLinkEventArgs e) {
			e.Handled = true;
			ProgressInfo link =
				(ProgressInfo)this.linksGridView.GetRow(this.linksGridView.GetSelectedRows()[0]);
			using (TextBoxForm tbf = new TextBoxForm(
				link.FullDescriptionIntelligent,
				buttonDetailsDialog.Text,
				0,
				null)) {
				tbf.ShowDialog(this);
			}
		}

		#region Designer

		private IContainer components;
		private MyWizardTabControl wizardControl;
		private MyWizardTabPage welcomeWizardPage;
		private MyWizardTabPage progressWizardPage;
		private WizardProgressUserControlSimple progressControl;
		private MyWizardTabPage errorOccurredWizardPage;
		private MyMemoEdit errorTextMemoEdit;
		private MyWizardTabPage successWizardPage;
		private MyWizardFooterPanelControl myWizardFooterPanelControl1;
		private MyWizardTopHeaderPanelControl wizardTopPanel;
		private MySimpleButton mySimpleButton1;
		private MySimpleButton CmdDefaults;
		private MyCheckEdit internalHyperlinksCheckBox;
		private MyCheckEdit externalHyperlinksCheckBox;
		private MyWizardTabPage invalidHyperlinksWizardPage;
		private MyGridControl linksGridControl;
		private MyGridView linksGridView;
		private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn descriptionGridColumn;
		private MySimpleButton buttonGoto;
		private BackgroundWorker scanningBackgroundWorker;
		private MyColoredHyperLinkEdit buttonDetailsDialog;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds five wizard pages in the order welcome, progress, error, success and invalid
		/// links. The worker is set up to report progress and to accept cancellation, which DoWork
		/// and checkStopScanningBackgroundWorker rely on.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckHyperlinksSkinnedWizardForm));
			this.wizardControl = new MyWizardTabControl();
			this.welcomeWizardPage = new MyWizardTabPage();
			this.CmdDefaults = new MySimpleButton();
			this.internalHyperlinksCheckBox = new MyCheckEdit();
			this.externalHyperlinksCheckBox = new MyCheckEdit();
			this.progressWizardPage = new MyWizardTabPage();
			this.progressControl = new WizardProgressUserControlSimple();
			this.errorOccurredWizardPage = new MyWizardTabPage();
			this.mySimpleButton1 = new MySimpleButton();
			this.errorTextMemoEdit = new MyMemoEdit();
			this.successWizardPage = new MyWizardTabPage();
			this.invalidHyperlinksWizardPage = new MyWizardTabPage();
			this.buttonDetailsDialog = new MyColoredHyperLinkEdit();
			this.linksGridControl = new MyGridControl();
			this.linksGridView = new MyGridView();
			this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.descriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.buttonGoto = new MySimpleButton();
			this.myWizardFooterPanelControl1 = new MyWizardFooterPanelControl();
			this.wizardTopPanel = new MyWizardTopHeaderPanelControl();
			this.scanningBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.welcomeWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.internalHyperlinksCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.externalHyperlinksCheckBox.Properties)).BeginInit();
			this.progressWizardPage.SuspendLayout();
			this.errorOccurredWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).BeginInit();
			this.invalidHyperlinksWizardPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonDetailsDialog.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.linksGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.linksGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardControl.Location = new System.Drawing.Point(0, 60);
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.SelectedTabPage = this.welcomeWizardPage;
			this.wizardControl.Size = new System.Drawing.Size(494, 268);
			this.wizardControl.TabIndex = 6;
			this.wizardControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.welcomeWizardPage,
				this.progressWizardPage,
				this.errorOccurredWizardPage,
				this.successWizardPage,
				this.invalidHyperlinksWizardPage});
			this.wizardControl.CancelButtonClick += new System.EventHandler(this.wizardControl_CancelButtonClick);
			this.wizardControl.NextButtonClick += new System.EventHandler(this.wizardControl_NextButtonClick);
			this.wizardControl.PreviousButtonClick += new System.EventHandler(this.wizardControl_PreviousButtonClick);
			this.wizardControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
			this.wizardControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.wizardControl_SelectedPageChanging);
			// 
			// welcomeWizardPage
			// 
			this.welcomeWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.welcomeWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.welcomeWizardPage.Controls.Add(this.CmdDefaults);
			this.welcomeWizardPage.Controls.Add(this.internalHyperlinksCheckBox);
			this.welcomeWizardPage.Controls.Add(this.externalHyperlinksCheckBox);
			this.welcomeWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.welcomeWizardPage.Name = "welcomeWizardPage";
			this.welcomeWizardPage.Size = new System.Drawing.Size(494, 268);
			this.welcomeWizardPage.Text = "Links prüfen";
			// 
			// CmdDefaults
			// 
			this.CmdDefaults.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.CmdDefaults.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.CmdDefaults.Appearance.Options.UseFont = true;
			this.CmdDefaults.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.CmdDefaults.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.CmdDefaults.Location = new System.Drawing.Point(43, 215);
			this.CmdDefaults.Name = "CmdDefaults";
			this.CmdDefaults.Size = new System.Drawing.Size(93, 28);
			this.CmdDefaults.TabIndex = 13;
			this.CmdDefaults.Text = "Standard";
			this.CmdDefaults.WantDrawFocusRectangle = true;
			this.CmdDefaults.Click += new System.EventHandler(this.CmdDefaults_Click);
			// 
			// internalHyperlinksCheckBox
			// 
			this.internalHyperlinksCheckBox.EditValue = true;
			this.internalHyperlinksCheckBox.Location = new System.Drawing.Point(43, 19);
			this.internalHyperlinksCheckBox.Name = "internalHyperlinksCheckBox";
			this.internalHyperlinksCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.internalHyperlinksCheckBox.Properties.Appearance.Options.UseFont = true;
			this.internalHyperlinksCheckBox.Properties.AutoWidth = true;
			this.internalHyperlinksCheckBox.Properties.Caption = "Links auf meiner Website prüfen";
			this.internalHyperlinksCheckBox.Size = new System.Drawing.Size(220, 19);
			this.internalHyperlinksCheckBox.TabIndex = 11;
			this.internalHyperlinksCheckBox.CheckedChanged += new System.EventHandler(this.publishToFtpCheckBox_CheckedChanged);
			// 
			// externalHyperlinksCheckBox
			// 
			this.externalHyperlinksCheckBox.EditValue = true;
			this.externalHyperlinksCheckBox.Location = new System.Drawing.Point(43, 47);
			this.externalHyperlinksCheckBox.Name = "externalHyperlinksCheckBox";
			this.externalHyperlinksCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.externalHyperlinksCheckBox.Properties.Appearance.Options.UseFont = true;
			this.externalHyperlinksCheckBox.Properties.AutoWidth = true;
			this.externalHyperlinksCheckBox.Properties.Caption = "Links zu anderen Websites prüfen";
			this.externalHyperlinksCheckBox.Size = new System.Drawing.Size(229, 19);
			this.externalHyperlinksCheckBox.TabIndex = 12;
			this.externalHyperlinksCheckBox.CheckedChanged += new System.EventHandler(this.ftpServerComboBox_SelectedIndexChanged);
			// 
			// progressWizardPage
			// 
			this.progressWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.progressWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.progressWizardPage.Controls.Add(this.progressControl);
			this.progressWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.progressWizardPage.Name = "progressWizardPage";
			this.progressWizardPage.Size = new System.Drawing.Size(494, 268);
			this.progressWizardPage.Tag = "hideheader";
			this.progressWizardPage.Text = "Prüfen";
			// 
			// progressControl
			// 
			this.progressControl.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.progressControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.progressControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.progressControl.Appearance.Options.UseBackColor = true;
			this.progressControl.Appearance.Options.UseFont = true;
			this.progressControl.Appearance.Options.UseForeColor = true;
			this.progressControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.progressControl.Location = new System.Drawing.Point(44, 19);
			this.progressControl.Name = "progressControl";
			this.progressControl.Size = new System.Drawing.Size(409, 231);
			this.progressControl.StatusText = "Bitte warten Sie";
			this.progressControl.TabIndex = 5;
			// 
			// errorOccurredWizardPage
			// 
			this.errorOccurredWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.errorOccurredWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.errorOccurredWizardPage.Controls.Add(this.mySimpleButton1);
			this.errorOccurredWizardPage.Controls.Add(this.errorTextMemoEdit);
			this.errorOccurredWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.errorOccurredWizardPage.Name = "errorOccurredWizardPage";
			this.errorOccurredWizardPage.Size = new System.Drawing.Size(494, 268);
			this.errorOccurredWizardPage.Text = "Fehler";
			// 
			// mySimpleButton1
			// 
			this.mySimpleButton1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.mySimpleButton1.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.mySimpleButton1.Appearance.Options.UseFont = true;
			this.mySimpleButton1.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.mySimpleButton1.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.mySimpleButton1.Location = new System.Drawing.Point(44, 215);
			this.mySimpleButton1.Name = "mySimpleButton1";
			this.mySimpleButton1.Size = new System.Drawing.Size(93, 28);
			this.mySimpleButton1.TabIndex = 9;
			this.mySimpleButton1.Text = "Details";
			this.mySimpleButton1.WantDrawFocusRectangle = true;
			this.mySimpleButton1.Click += new System.EventHandler(this.mySimpleButton1_Click);
			// 
			// errorTextMemoEdit
			// 
			this.errorTextMemoEdit.CueText = null;
			this.errorTextMemoEdit.Location = new System.Drawing.Point(44, 19);
			this.errorTextMemoEdit.Name = "errorTextMemoEdit";
			this.errorTextMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.errorTextMemoEdit.Properties.Appearance.Options.UseFont = true;
			this.errorTextMemoEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
			this.errorTextMemoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.errorTextMemoEdit.Properties.NullValuePrompt = null;
			this.errorTextMemoEdit.Properties.ReadOnly = true;
			this.errorTextMemoEdit.Size = new System.Drawing.Size(409, 189);
			this.errorTextMemoEdit.TabIndex = 2;
			this.errorTextMemoEdit.UseOptimizedRendering = true;
			// 
			// successWizardPage
			// 
			this.successWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.successWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.successWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.successWizardPage.Name = "successWizardPage";
			this.successWizardPage.Size = new System.Drawing.Size(494, 268);
			this.successWizardPage.Tag = "hideheader";
			this.successWizardPage.Text = "Alle Links sind in Ordnung";
			// 
			// invalidHyperlinksWizardPage
			// 
			this.invalidHyperlinksWizardPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.invalidHyperlinksWizardPage.Appearance.PageClient.Options.UseBackColor = true;
			this.invalidHyperlinksWizardPage.Controls.Add(this.buttonDetailsDialog);
			this.invalidHyperlinksWizardPage.Controls.Add(this.linksGridControl);
			this.invalidHyperlinksWizardPage.Controls.Add(this.buttonGoto);
			this.invalidHyperlinksWizardPage.Margin = new System.Windows.Forms.Padding(0);
			this.invalidHyperlinksWizardPage.Name = "invalidHyperlinksWizardPage";
			this.invalidHyperlinksWizardPage.Size = new System.Drawing.Size(494, 268);
			this.invalidHyperlinksWizardPage.Text = "Ungültige Links";
			// 
			// buttonDetailsDialog
			// 
			this.buttonDetailsDialog.AllowAutoWidth = true;
			this.buttonDetailsDialog.CausesValidation = false;
			this.buttonDetailsDialog.EditValue = "Details";
			this.buttonDetailsDialog.Location = new System.Drawing.Point(398, 220);
			this.buttonDetailsDialog.Name = "buttonDetailsDialog";
			this.buttonDetailsDialog.Properties.AllowFocused = false;
			this.buttonDetailsDialog.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.buttonDetailsDialog.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonDetailsDialog.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonDetailsDialog.Properties.Appearance.Options.UseBackColor = true;
			this.buttonDetailsDialog.Properties.Appearance.Options.UseFont = true;
			this.buttonDetailsDialog.Properties.Appearance.Options.UseForeColor = true;
			this.buttonDetailsDialog.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.buttonDetailsDialog.Properties.ReadOnly = true;
			this.buttonDetailsDialog.Size = new System.Drawing.Size(47, 24);
			this.buttonDetailsDialog.TabIndex = 4;
			this.buttonDetailsDialog.TabStop = false;
			this.buttonDetailsDialog.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonDetailsDialog_OpenLink);
			// 
			// linksGridControl
			// 
			this.linksGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.linksGridControl.Location = new System.Drawing.Point(44, 19);
			this.linksGridControl.MainView = this.linksGridView;
			this.linksGridControl.Name = "linksGridControl";
			this.linksGridControl.Size = new System.Drawing.Size(401, 192);
			this.linksGridControl.TabIndex = 2;
			this.linksGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.linksGridView});
			// 
			// linksGridView
			// 
			this.linksGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.linksGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.nameGridColumn,
				this.descriptionGridColumn});
			this.linksGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.linksGridView.GridControl = this.linksGridControl;
			this.linksGridView.Name = "linksGridView";
			this.linksGridView.OptionsBehavior.Editable = false;
			this.linksGridView.OptionsCustomization.AllowColumnMoving = false;
			this.linksGridView.OptionsCustomization.AllowFilter = false;
			this.linksGridView.OptionsCustomization.AllowGroup = false;
			this.linksGridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.linksGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.linksGridView.OptionsSelection.UseIndicatorForSelection = false;
			this.linksGridView.OptionsView.EnableAppearanceEvenRow = true;
			this.linksGridView.OptionsView.EnableAppearanceOddRow = true;
			this.linksGridView.OptionsView.ShowGroupPanel = false;
			this.linksGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.linksGridView.OptionsView.ShowIndicator = false;
			this.linksGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.linksGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.linksGridView_SelectionChanged);
			this.linksGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.linksGridView_FocusedRowChanged);
			this.linksGridView.DoubleClick += new System.EventHandler(this.linksGridView_DoubleClick);
			// 
			// nameGridColumn
			// 
			this.nameGridColumn.Caption = "Name";
			this.nameGridColumn.FieldName = "Name";
			this.nameGridColumn.Name = "nameGridColumn";
			this.nameGridColumn.Visible = true;
			this.nameGridColumn.VisibleIndex = 0;
			this.nameGridColumn.Width = 110;
			// 
			// descriptionGridColumn
			// 
			this.descriptionGridColumn.Caption = "Beschreibung";
			this.descriptionGridColumn.FieldName = "Description";
			this.descriptionGridColumn.MinWidth = 10;
			this.descriptionGridColumn.Name = "descriptionGridColumn";
			this.descriptionGridColumn.Visible = true;
			this.descriptionGridColumn.VisibleIndex = 1;
			this.descriptionGridColumn.Width = 110;
			// 
			// buttonGoto
			// 
			this.buttonGoto.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this.buttonGoto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.buttonGoto.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonGoto.Appearance.Options.UseFont = true;
			this.buttonGoto.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonGoto.Image = ((System.Drawing.Image)(resources.GetObject("buttonGoto.Image")));
			this.buttonGoto.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.buttonGoto.InternalCaptionOffset = new System.Drawing.Point(0, 0);
			this.buttonGoto.InternalImageOffset = new System.Drawing.Point(0, 0);
			this.buttonGoto.Location = new System.Drawing.Point(44, 218);
			this.buttonGoto.Name = "buttonGoto";
			this.buttonGoto.Size = new System.Drawing.Size(93, 28);
			this.buttonGoto.TabIndex = 3;
			this.buttonGoto.Text = "Gehe zu";
			this.buttonGoto.WantDrawFocusRectangle = true;
			this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
			// 
			// myWizardFooterPanelControl1
			// 
			this.myWizardFooterPanelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.myWizardFooterPanelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.myWizardFooterPanelControl1.Appearance.Options.UseFont = true;
			this.myWizardFooterPanelControl1.Appearance.Options.UseForeColor = true;
			this.myWizardFooterPanelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.myWizardFooterPanelControl1.Location = new System.Drawing.Point(0, 328);
			this.myWizardFooterPanelControl1.MaximumSize = new System.Drawing.Size(16384, 44);
			this.myWizardFooterPanelControl1.MinimumSize = new System.Drawing.Size(0, 44);
			this.myWizardFooterPanelControl1.Name = "myWizardFooterPanelControl1";
			this.myWizardFooterPanelControl1.Size = new System.Drawing.Size(494, 44);
			this.myWizardFooterPanelControl1.TabIndex = 5;
			// 
			// wizardTopPanel
			// 
			this.wizardTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.wizardTopPanel.Location = new System.Drawing.Point(0, 0);
			this.wizardTopPanel.Name = "wizardTopPanel";
			this.wizardTopPanel.Size = new System.Drawing.Size(494, 60);
			this.wizardTopPanel.TabIndex = 4;
			// 
			// scanningBackgroundWorker
			// 
			this.scanningBackgroundWorker.WorkerReportsProgress = true;
			this.scanningBackgroundWorker.WorkerSupportsCancellation = true;
			this.scanningBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.scanningBackgroundWorker_DoWork);
			this.scanningBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.scanningBackgroundWorker_ProgressChanged);
			this.scanningBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.scanningBackgroundWorker_RunWorkerCompleted);
			// 
			// CheckHyperlinksSkinnedWizardForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
			this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(494, 372);
			this.Controls.Add(this.wizardControl);
			this.Controls.Add(this.myWizardFooterPanelControl1);
			this.Controls.Add(this.wizardTopPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CheckHyperlinksSkinnedWizardForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Links prüfen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckHyperlinksWizardForm_FormClosing);
			this.Load += new System.EventHandler(this.CheckHyperlinksWizardForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.welcomeWizardPage.ResumeLayout(false);
			this.welcomeWizardPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.internalHyperlinksCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.externalHyperlinksCheckBox.Properties)).EndInit();
			this.progressWizardPage.ResumeLayout(false);
			this.errorOccurredWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorTextMemoEdit.Properties)).EndInit();
			this.invalidHyperlinksWizardPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.buttonDetailsDialog.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.linksGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.linksGridView)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion Designer

	}

}
