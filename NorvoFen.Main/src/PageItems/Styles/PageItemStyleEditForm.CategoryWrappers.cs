/*
 * Wraps root and child web style categories so that their text is the category's UI name, or a
 * "none" resource text when no category is set.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using SolsaRel.Skinning.CustomForm;

namespace NorvoFen.Main.PageItems.Styles{
	public partial class PageItemStyleEditForm : DevExpressXtraFormBase{
		private class RootCategoryWrapper{
			public WebStyleRootCategory Category { get; set; }

			public override string ToString(){
				// A null Category stands for the no-category choice.
				return Category != null ? Category.UIName : Resources.RootCategoryWrapper_None;
			}
		}

		private class ChildCategoryWrapper{
			public WebStyleChildCategory Category { get; set; }

			public override string ToString(){
				// Uses the same "none" text as the root wrapper.
				return Category != null ? Category.UIName : Resources.RootCategoryWrapper_None;
			}
		}
	}
}
