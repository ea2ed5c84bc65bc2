/*
 * Drop-down button that uses the standard skin font and a custom view info, except in the
 * designer.
 */
using System;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

using SolsaRel.Skinning.CustomMemoEdit;

// Main.
namespace SolsaRel.Skinning.CustomDropDownButton
{
	[Designer("System.Windows.Forms.Design.ButtonBaseDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public class MyDropDownButton : DropDownButton
	{
		#region Overridings

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// Runs after base creation so the standard font replaces whatever the base applied.
			this.Appearance.Font = SkinHelper.StandardFont;
		}

		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			// The designer gets the stock view info; only the running application uses
			// MyDropDownButtonViewInfo.
			if (this.DesignMode || IsDesignMode)
			{
				return base.CreateViewInfo();
			}
			return new MyDropDownButtonViewInfo(this);
		}

		#endregion
	}
}
