/*
 * Group box that uses the skin's large font for its caption and starts with no padding. Its raw
 * padding and caption appearance are hidden from the designer, and HasPadding switches between two
 * fixed paddings.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace SolsaRel.Skinning.CustomGroup
{
	public class MyGroupControl : DevExpress.XtraEditors.GroupControl
	{
		public MyGroupControl()
		{
			base.AppearanceCaption.Font = SkinHelper.LargeFont;
			base.AppearanceCaption.Options.UseFont = true;
			this.HasPadding = false;
		}

		[DefaultValue(false)]
		public bool HasPadding
		{
			// Only the left edge is checked, so any padding with a left value above zero reports
			// true.
			get { return this.Padding.Left > 0; }
			set { this.Padding = value ? new Padding(12, 15, 12, 12) : new Padding(0); }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Padding Padding
		{
			get { return base.Padding; }
			set { base.Padding = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override AppearanceObject AppearanceCaption
		{
			get
			{
				return base.AppearanceCaption;
			}
		}
	}
}
