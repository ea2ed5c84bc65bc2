/*
 * Specializes the page item edit dialog for articles. The Article property reads and writes the
 * shared PageItem as a WebArticle. Storing also checks the page extension against the item
 * template, and a successful OK clears the article's auto-save state. CancelAndEditOriginal
 * records the page item this article inherits from in WantEditPageItem and closes with Cancel, so
 * the caller can read it after the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Inheritance.Helper;

namespace NorvoFen.Main.PageItems.Helper
{
	public class PageItemArticleEditFormBase : PageItemEditFormBase
	{
		#region Properties
		#region IsNew
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsNew
		{
			get;
			set;
		}
		#endregion // IsNew

		#region Article
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual WebArticle Article
		{
			get
			{
				// Returns null, not an exception, when PageItem holds something other than a
				// WebArticle.
				return this.PageItem as WebArticle;
			}
			set
			{
				// Writes through to the base PageItem, so Article and PageItem always refer to the
				// same object.
				this.PageItem = value;
			}
		}
		#endregion // Article

		#region WantEditPageItem
		public WebPageItem WantEditPageItem
		{
			get;
			private set;
		}
		#endregion // WantEditPageItem

		#region CanChangeDialogSizeByCode
		protected internal override bool CanChangeDialogSizeByCode
		{
			get
			{
				return base.CanChangeDialogSizeByCode;
			}
		}
		#endregion
		#endregion // Properties

		#region Methods
		#region Constructor
		public PageItemArticleEditFormBase() : 
		base()
		{
		}
		#endregion // Constructor
		
		#region DoShowDialog
		public virtual DialogResult DoShowDialog(IWin32Window owner)
		{
			return this.ShowDialog(owner);
		}
		#endregion // DoShowDialog

		#region DecideAndStore
		public override void DecideAndStore(WebPageItem pageItem)
		{
			base.DecideAndStore(pageItem);

			// The direct cast throws if pageItem is not a WebArticle, but only after the base call
			// has already stored the item.
			WebArticle art = (WebArticle)pageItem;
			WebPageItemManager.CheckChangePageExtensionToMatchItemTemplate(art);
		}
		#endregion // DecideAndStore

		#region buttonOK_Click
		protected override void buttonOK_Click(object sender, EventArgs e)
		{
			base.buttonOK_Click(sender, e);

			// Reached only when the base handler did not throw, so a ValidationException leaves
			// the auto-save data in place.
			new WebArticleAutoSaveController(Article).Clear();
		}
		#endregion // buttonOK_Click

		#region CancelAndEditOriginal
		protected void CancelAndEditOriginal()
		{
			// Set before Close so the caller can read it once ShowDialog returns Cancel.
			this.WantEditPageItem = PageItemInheritanceHelper.GetEffectiveInheritedFromPageItem(this.Article);
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion // CancelAndEditOriginal

		#region CheckApplyBorder
		public void CheckApplyBorder()
		{
			var s = this.Style;
			if (s != null)
			{
				// Only a style that explicitly forbids resizing fixes the border; with no style or
				// a resizable style the border stays as designed.
				if (s.UserCanResizeDialog == false)
				{
					this.FormBorderStyle = FormBorderStyle.FixedDialog;
				}
			}
		}
		#endregion
		#endregion // Methods
	}
}
