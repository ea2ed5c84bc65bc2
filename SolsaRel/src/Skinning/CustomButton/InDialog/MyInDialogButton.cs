/*
 * Sets the in-dialog button's look: a fixed custom skin element name, and a text color chosen only
 * by hover.
 */
using System;
using System.Drawing;
using DevExpress.Utils.Drawing;
using SolsaRel.Skinning.CustomButton.Flexible;
using MyButtonCustomerDesigner = SolsaRel.Skinning.CustomTextEdit.MyButtonCustomerDesigner;
using System.ComponentModel;

namespace SolsaRel.Skinning.CustomButton.InDialog
{
	[Designer(typeof (MyButtonCustomerDesigner))]
	public class MyInDialogButton : MyFlexibleColorAndSkinButton
	{
		// 29.01.2016
		// Override!
		protected internal override String GetSkinElementName()
		{
			return "ButtonRalvenorInDialog";
		}

		// 29.01.2016
		// Override!
		// skin style (xDevXpress 16.1/16.2)
		protected internal override Color GetForeColor(ObjectState state)
		{
			// Only the Hot flag matters, so a pressed or disabled button without hover keeps the
			// normal text color.
			if (!state.HasFlag(ObjectState.Hot)) return SkinHelper.InDialogButtonNormalTextColor;
			return SkinHelper.InDialogButtonHoverTextColor;
		}
	}
}
