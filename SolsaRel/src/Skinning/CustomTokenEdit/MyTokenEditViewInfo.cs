/*
 * View info for the token editor that chooses the border painter and adjusts the layout. The
 * custom painter is used only outside design mode, with a provider whose skin info is not empty,
 * and it receives the provider so it can read the owner's settings. Otherwise the base skin
 * painter is used.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomTokenEdit
{
	public class MyTokenEditViewInfo : TokenEditViewInfo
	{
		private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

		public MyTokenEditViewInfo(RepositoryItemMyTokenEdit repositoryItemMyTokenEdit, IMyBorderSkinInfoProvider skinInfoProvider)
			: base(repositoryItemMyTokenEdit)
		{
			_skinInfoProvider = skinInfoProvider;
		}

		protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider)
		{
			if ( DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty() )
			{
				return base.GetDefaultSkinBorderPainter( provider );
			}

			return new MySkinTextBorderPainter( provider, _skinInfoProvider );
		}

		protected override int ItemContentMargin
		{
			get
			{
				return base.ItemContentMargin; 
			}
		}

		protected override int MinimumTokenToBorderDistanceToAddBottomRow
		{
			get
			{
				return base.MinimumTokenToBorderDistanceToAddBottomRow; 
			}
		}

		protected override bool AllowScrolling()
		{
			return base.AllowScrolling();
		}

		protected override int CalcMinHeightCore(Graphics g)
		{
			// Each visible row counts as 30 whatever the font, so two rows give a minimum height
			// of 60.
			return VisibleRowCount * 30;
		}

		protected override int ContentRectMargin
		{
			get
			{
				// Adds 2 to the base content margin.
				return base.ContentRectMargin + 2;
			}
		}
	}
}
