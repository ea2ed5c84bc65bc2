/*
 * Inherits all URL entry behaviour from SimpleUrlEnterUserControl. It adds only a designer
 * attribute and a default margin taken from MyTextEdit.DefMargin, so it gets the same outer
 * spacing as a text edit.
 */
using System.Windows.Forms;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.AppHost;
using EltaTor.WinForms.Common;
using SolsaRel.Skinning.CustomTextEdit;
using SolsaRel.Skinning.CustomTextEdit.Normal;
using System.ComponentModel;

namespace NorvoFen.Main.Articles.ArticleDataInputs.Link
{
	[Designer(typeof(MySingleLineInputCustomerDesigner))]
	public class UrlEnterUserControl : SimpleUrlEnterUserControl
	{
		public UrlEnterUserControl()
		{
		}

		protected override Padding DefaultMargin => MyTextEdit.DefMargin;
	}
}
