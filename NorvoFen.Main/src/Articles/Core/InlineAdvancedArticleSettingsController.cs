/*
 * Binds the RSS and inheritance checkboxes and the "more" controls of an article settings holder
 * to that holder's article. Connect does all the wiring once: it adds the keyboard shortcuts, link
 * and button handlers, then sets each checkbox's enabled state and caption from area, page and
 * project settings. After that it loads the article's values into the controls. An OK click copies
 * the control values back into the article. The order matters because fillItemToControls reads the
 * RssCheckEdit.Enabled value that initiallyFillLists has just set.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Rss;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using Keys = System.Windows.Forms.Keys;
using EltaTor.Common;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

namespace NorvoFen.Main.PageContent.Articles.Core
{
	internal sealed class InlineAdvancedArticleSettingsController
	{
		#region Fields (3)

		/// <summary>
		/// Set by the first Connect call and null before it; every private method dereferences it,
		/// so none may run before Connect.
		/// </summary>
		private IAdvancedArticleSettingsHolder _articleSettingsHolder;
		/// <summary>
		/// Guards Connect so handlers are attached only once; holders passed to later calls are
		/// ignored.
		/// </summary>
		private bool _connected;
		/// <summary>
		/// Tracks the panel state for the show/hide button; Connect sets it to true after
		/// InitiallyCollapse, whatever argument was passed.
		/// </summary>
		private bool _isCollapsed;

		#endregion Fields

		#region Methods (2)

		// Public Methods (1)

		public void Connect(
			IAdvancedArticleSettingsHolder articleSettingsHolder)
		{
			if (!this._connected)
			{
				this._connected = true;
				this._articleSettingsHolder = articleSettingsHolder;

				// Ctrl+Shift+C and Ctrl+M both open the same "more" dialog; KeyData must match the
				// combination exactly.
				FormKeyHandler.AttachKeyHandler(
					this._articleSettingsHolder.Form,
					Keys.Control | Keys.Shift | Keys.C,
					() => this._articleSettingsHolder.ShowMoreDialog());
				FormKeyHandler.AttachKeyHandler(
					this._articleSettingsHolder.Form,
					Keys.Control | Keys.M,
					() => this._articleSettingsHolder.ShowMoreDialog());

				// Marking the event handled stops the link editor's own open behaviour, so only
				// the dialog appears.
				this._articleSettingsHolder.MoreLinkEdit.OpenLink +=
					(sender, args) =>
					{
						args.Handled = true;
						this._articleSettingsHolder.ShowMoreDialog();
					};

				this._articleSettingsHolder.ButtonShowHideMore.Click +=
					(a, b) =>
					{
						// Expands when collapsed and collapses otherwise, then flips the flag so
						// the next click does the opposite.
						if (this._isCollapsed)
						{
							this._articleSettingsHolder.Expand();
						}
						else
						{
							this._articleSettingsHolder.Collapse();
						}

						this._isCollapsed = !this._isCollapsed;
					};

				this._articleSettingsHolder.Form.Load +=
					(a, b) =>
					{
					};

				// Values are written back only on OK; closing the form any other way leaves the
				// article unchanged.
				this._articleSettingsHolder.Form.OKClick +=
					(a, b) =>
						this.fillControlsToItem();

				// Lists first, so that Enabled and the captions exist before values are loaded.
				this.initiallyFillLists();
				this.fillItemToControls();

				// Passes true when the project generates RSS in any form (any option other than
				// No).
				this._articleSettingsHolder.InitiallyCollapse(
					MainHost.Instance.WebProject.SettingsGeneral.RssGenerationOption !=
					ProjectRssGenerationOption.No);
				this._isCollapsed = true;
			}
		}

		// Private Methods (2)

		private void fillItemToControls()
		{
			// A disabled RSS box keeps the unchecked state that initiallyFillLists forced on it.
			if (this._articleSettingsHolder.RssCheckEdit != null &&
				this._articleSettingsHolder.RssCheckEdit.Enabled)
			{
				// A new, empty article takes its default from the page's inherited
				// "rss_article_default_checked" attribute instead of its own flag.
				if (this._articleSettingsHolder.Article.IsEmpty)
				{
					string v = this._articleSettingsHolder.Article.Page.GetInheritedAttributeValue("rss_article_default_checked");
					this._articleSettingsHolder.RssCheckEdit.Checked = ConvertHelper.ToBoolean(v);
				}
				else
				{
					this._articleSettingsHolder.RssCheckEdit.Checked = this._articleSettingsHolder.Article.RssFlag;
				}
			}

			if (this._articleSettingsHolder.InheritCheckEdit != null)
			{
				this._articleSettingsHolder.InheritCheckEdit.Enabled = this._articleSettingsHolder.Article.ArticleStyle.CanEntail;
				// The single checkbox means "inherit from parent" for an article inherited from
				// another one (ID > 0), and "pass on to children" otherwise.
				this._articleSettingsHolder.InheritCheckEdit.Checked = this._articleSettingsHolder.Article.InheritedFromArticleID > 0
																		   ? this._articleSettingsHolder.Article.UseInheritanceFromParent
																		   : this._articleSettingsHolder.Article.UseInheritanceToChildren;
			}
		}

		/// <summary>
		/// Mirrors fillItemToControls. RssFlag is copied even from a disabled box, so a forced
		/// false is stored.
		/// </summary>
		private void fillControlsToItem()
		{
			if (this._articleSettingsHolder.RssCheckEdit != null)
			{
				this._articleSettingsHolder.Article.RssFlag = this._articleSettingsHolder.RssCheckEdit.Checked;
			}

			if (this._articleSettingsHolder.InheritCheckEdit != null)
			{
				// Uses the same ID test as fillItemToControls, so the value goes back to the
				// property it was read from.
				if (this._articleSettingsHolder.Article.InheritedFromArticleID > 0)
				{
					this._articleSettingsHolder.Article.UseInheritanceFromParent =
						this._articleSettingsHolder.InheritCheckEdit.Checked;
				}
				else
				{
					this._articleSettingsHolder.Article.UseInheritanceToChildren =
						this._articleSettingsHolder.InheritCheckEdit.Checked;
				}
			}
		}

		private void initiallyFillLists()
		{
			if (this._articleSettingsHolder.RssCheckEdit != null)
			{
				var info = this._articleSettingsHolder.AreaInfo;
				// A missing area info counts as permission to include articles in feeds.
				if (info == null ||
					info.AllowRssFeedFromArticles)
				{
                    WebPage page = this._articleSettingsHolder.Article.Page;

					var ov = page.GetInheritedAttributeValue("rss_allow");
					// An absent or empty "rss_allow" attribute counts as allowed; any other value
					// is converted to a boolean.
					var b = string.IsNullOrEmpty(ov) || ConvertHelper.ToBoolean(ov);
					if (b)
					{
						switch (MainHost.Instance.WebProject.SettingsGeneral.RssGenerationOption)
						{
							// The project option turns RSS off entirely here, so the box is
							// disabled and unchecked.
							case ProjectRssGenerationOption.No:
								this._articleSettingsHolder.RssCheckEdit.Enabled = false;
								this._articleSettingsHolder.RssCheckEdit.Checked = false;
								this._articleSettingsHolder.RssCheckEdit.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_RSSGenerationIsDisabled;
								break;

							case ProjectRssGenerationOption.DoNotIncludeInRssFeedByDefault:
								// Only the caption differs between the two "include" options;
								// Checked is left for fillItemToControls to set.
								this._articleSettingsHolder.RssCheckEdit.Enabled = true;
								this._articleSettingsHolder.RssCheckEdit.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_DoNotIncludeInRSSFeed;
								break;

							case ProjectRssGenerationOption.DoIncludeInRssFeedByDefault:
								this._articleSettingsHolder.RssCheckEdit.Enabled = true;
								this._articleSettingsHolder.RssCheckEdit.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_DoIncludeInRSSFeed;
								break;

							default:
								// Any option value outside the three handled cases throws.
								throw new ArgumentOutOfRangeException();
						}
					}
					else
					{
						// The page hierarchy disallows RSS, which gets its own disabled caption.
						this._articleSettingsHolder.RssCheckEdit.Enabled = false;
						this._articleSettingsHolder.RssCheckEdit.Checked = false;
						this._articleSettingsHolder.RssCheckEdit.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_RSSGenerationIsDisabled3;
					}
				}
				else
				{
					// The area disallows RSS feeds from articles, which gets a third disabled
					// caption.
					this._articleSettingsHolder.RssCheckEdit.Enabled = false;
					this._articleSettingsHolder.RssCheckEdit.Checked = false;
					this._articleSettingsHolder.RssCheckEdit.Text = Resources.SR_ArticleEditForm_InitiallyFillLists_RSSGenerationIsDisabled2;
				}
			}

			if (this._articleSettingsHolder.InheritCheckEdit != null)
			{
				this._articleSettingsHolder.InheritCheckEdit.Enabled = this._articleSettingsHolder.Article.ArticleStyle.CanEntail;
				// Picks a caption for one of three cases. An inherited article (ID > 0) gets
				// SR_ArticleInherit. Otherwise, if the article's page is the folder's inheritance
				// root page, it gets SR_ArticleEntailAll; any other page gets SR_ArticleEntail.
				this._articleSettingsHolder.InheritCheckEdit.Text = this._articleSettingsHolder.Article.InheritedFromArticleID > 0
																		? Resources.SR_ArticleInherit
																		: this._articleSettingsHolder.Article.Page.ProjectFolder.ArticleInheritanceRootPageID ==
																		  this._articleSettingsHolder.Article.PageID
																			  ? Resources.SR_ArticleEntailAll
																			  : Resources.SR_ArticleEntail;
				if (this._articleSettingsHolder.Article.InheritedFromArticleID > 0)
				{
					// The box is hidden for inherited articles, but its Checked value is still
					// loaded and saved.
					this._articleSettingsHolder.InheritCheckEdit.Visible = false;
				}
			}
		}

		#endregion Methods
	}
}
