/*
 * Single-line numeric spin editors drawn with the custom text-box border. Outside design mode, and
 * with non-empty BorderSkinInfo, MySpinEdit swaps its view info for one built by
 * RepositoryItemMySpinEdit. That repository item passes the owning edit to MySpinEditViewInfo as
 * the border skin provider. The view info insets the text area by constants that depend on whether
 * buttons exist, and it draws borders with MySkinTextBorderPainter when a provider with skin info
 * is present. The editor is pinned to 30 pixels high, and an extension method turns it into a
 * currency-style field without buttons.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using CustomTextEdit;
	using CustomTextEdit.BorderSkinning;
	using DevExpress.Skins;
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraEditors.Drawing;
	using DevExpress.XtraEditors.Registrator;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.ViewInfo;
	using NorvoFen.ExtendedControls.Core.General;
	using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

	public static class MySpinEditForCurrencyAndCoConfigurator
	{
		public static void ConfigureForCurrencyAndCo(this MySpinEdit spinEdit, string currencySymbolOrSimilar)
		{
			// Both mask sections are identical. Each shows group separators, at least one integer
			// digit and exactly two decimals, followed by a space and the given symbol.
			spinEdit.Properties.Mask.EditMask = "#,###,##0.00 " + currencySymbolOrSimilar + ";#,###,##0.00 " + currencySymbolOrSimilar;
			spinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			// Removing all buttons takes away the spin buttons, and it also makes
			// MySpinEditViewInfo use the no-button indents.
			spinEdit.Properties.Buttons.Clear();
		}
	}

	public class MySpinEditViewInfo : BaseSpinEditViewInfo
	{
		internal const int MyTextSideIndent = 4;
		internal const int MyTextSideIndentHasButtons = 4;
		internal const int MyTextSideIndentNoButtons = 6;
		internal const int MyTextSideIndentTopHasButtons = 3;
		internal const int MyTextSideIndentTopNoButtons = 0;
		
		private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

		public MySpinEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider) : base(item)
		{
			_skinInfoProvider = skinInfoProvider;
		}

		public MySpinEditViewInfo(RepositoryItem item) : base(item)
		{
		}

		protected override void CalcContentRect(Rectangle bounds)
		{
			// Worked numbers: with buttons, the rect moves right 4 and down 3, its width shrinks
			// by 4 + 4 - 1 = 7 and its height by 3 - 1 = 2. Without buttons, it moves right 4 and
			// down 0, its width shrinks by 4 + 6 - 1 = 9, and its height grows by 1 because 0 - 1
			// = -1.
			bool sideIsEmpty = Item.Buttons.Count <= 0;
			int topIndent = sideIsEmpty ? MyTextSideIndentTopNoButtons : MyTextSideIndentTopHasButtons;
			int sideIndent = sideIsEmpty ? MyTextSideIndentNoButtons : MyTextSideIndentHasButtons;
			bounds.Location = new Point(bounds.Location.X + MyTextSideIndent, bounds.Location.Y + topIndent);
			bounds.Width -= 4 + sideIndent - 1;
			bounds.Height -= topIndent - 1;
			base.CalcContentRect(bounds);
		}

		protected override EditorButtonPainter CreateButtonPainter()
		{
			return base.CreateButtonPainter();
		}

		protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider)
		{
			// The stock skin border is kept in design mode, when no provider was given (the
			// single-argument constructor), or when the provider's skin info is empty.
			if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty())
				return base.GetDefaultSkinBorderPainter(provider);
			return new MySkinTextBorderPainter(provider, _skinInfoProvider);
		}
	}

	[UserRepositoryItem("Register")]
	public class RepositoryItemMySpinEdit : RepositoryItemSpinEdit
	{
		#region About

		internal const string EditorName = "MySpinEdit";

		#endregion

		#region Editor: CreateViewInfo

		public override BaseEditViewInfo CreateViewInfo()
		{
			if (DesignModeHelper.IsDesignMode)
				return base.CreateViewInfo();
			// OwnerEdit is cast, not checked. A null owner gives a null provider and therefore the
			// default border, while an owner that does not implement IMyBorderSkinInfoProvider
			// throws.
			return new MySpinEditViewInfo(this, (IMyBorderSkinInfoProvider)OwnerEdit);
		}

		#endregion

		static RepositoryItemMySpinEdit()
		{
			// Register is called from this static constructor and from MySpinEdit's, so whichever
			// type is touched first adds the editor under the name MySpinEdit.
			Register();
		}

		public static void Register()
		{
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof (MySpinEdit), typeof (RepositoryItemMySpinEdit), typeof (BaseSpinEditViewInfo),
				new ButtonEditPainter(), true, null));
		}

		public override string EditorTypeName => EditorName;
	}

	[Designer(typeof (MySingleLineInputCustomerDesigner))]
	public class MySpinEdit : DevExpress.XtraEditors.SpinEdit, IMyBorderSkinInfoProvider, ISupportInitialize
	{
		#region Public Properties

		public MyBorderSkinInfo BorderSkinInfo { get; private set; }

		[DefaultValue(true)]
		public bool WantHoverBorder { get; set; }

		[DefaultValue(true)]
		public bool WantFocusBorder { get; set; }

		[DefaultValue(true)]
		public bool WantDisabledBorder { get; set; }

		#endregion

		#region Overridden Members

		protected override Padding DefaultMargin => CustomTextEdit.Normal.MyTextEdit.DefMargin;

		#endregion

		#region Constructor

		public MySpinEdit() : this(MyBorderSkinInfo.Default)
		{
		}

		/// <summary>
		/// BorderSkinInfo is fixed here for the editor's lifetime. The three border flags start
		/// true, matching their DefaultValue attributes.
		/// </summary>
		public MySpinEdit(MyBorderSkinInfo skinInfo)
		{
			BorderSkinInfo = skinInfo;
			WantFocusBorder = true;
			WantHoverBorder = true;
			WantDisabledBorder = true;
			// Replaces the base editor's private _viewInfo field by reflection, so painting uses
			// the repository item's MySpinEditViewInfo.
			if (!DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty())
				this.SetField("_viewInfo", Properties.CreateViewInfo());
		}

		#endregion

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// AutoHeight is switched off before the height is set, so automatic sizing does not
			// override the fixed 30 pixels.
			Properties.AutoHeight = false;
			Height = 30;

			ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
			ViewInfo.AppearanceDisabled.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
			ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
		}

		#region Custom: Properties, Design

		/// <summary>
		/// Reading Height always gives 30 and any assigned value is replaced by 30. Together with
		/// the size limits below, the editor stays 30 pixels high while its width may range from 10
		/// to 16384.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int Height
		{
			get { return 30; }
			set { base.Height = 30; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize
		{
			get { return new Size(10, 30); }
			set { base.MinimumSize = new Size(10, 30); }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize
		{
			get { return new Size(16384, 30); }
			set { base.MaximumSize = new Size(16384, 30); }
		}

		static MySpinEdit()
		{
			RepositoryItemMySpinEdit.Register();
		}

		public override string EditorTypeName => RepositoryItemMySpinEdit.EditorName;

		/// <summary>
		/// Returns null when the base repository item is not a RepositoryItemMySpinEdit.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMySpinEdit Properties => base.Properties as RepositoryItemMySpinEdit;

		#endregion

		/// <summary>
		/// Both are empty, so designer-generated BeginInit and EndInit calls have no effect.
		/// </summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
