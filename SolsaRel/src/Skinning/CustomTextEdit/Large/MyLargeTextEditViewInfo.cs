/*
 * Text edit view info that insets the content area and chooses the border painter, custom only
 * outside design mode when the provider's skin info is not empty.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomTextEdit.Large
{
	public class MyLargeTextEditViewInfo : TextEditViewInfo
	{
		private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

		internal const int MyLargeTextSideIndent = 6;
		internal const int MyLargeTextTopIndent = -2;

		public MyLargeTextEditViewInfo(
			RepositoryItem item,
			IMyBorderSkinInfoProvider skinInfoProvider)
			: base(item)
		{
			_skinInfoProvider = skinInfoProvider;
		}

		protected override void CalcContentRect(Rectangle bounds)
		{
			bounds.Location = new Point(bounds.Location.X + MyLargeTextSideIndent, 
				bounds.Location.Y + MyLargeTextTopIndent);
			bounds.Width -= MyLargeTextSideIndent;
			// Subtracting the negative indent grows the height, so bounds (0,0,100,20) become
			// (6,-2,94,22) and the right and bottom edges stay where they were.
			bounds.Height -= MyLargeTextTopIndent;
			base.CalcContentRect(bounds);
		}

		protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider)
		{
			if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty())
			{
				return base.GetDefaultSkinBorderPainter(provider);
			}

			return new MySkinTextBorderPainter(provider, _skinInfoProvider);
		}
	}
}
