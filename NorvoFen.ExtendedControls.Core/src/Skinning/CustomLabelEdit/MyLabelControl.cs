/*
 * Several label controls take their font and text color from the current skin. Outside design
 * mode, each applies them when the control is created and installs MyLabelControlViewInfo. That
 * view info puts MyLabelControlObjectPainter into the base's private "labelPainter" field by
 * reflection. Before drawing plain or HTML text, the painter switches the text color to the skin's
 * disabled color when the owner is disabled, or to its grayed color when the owner is an
 * IMyLabelControl with IsGrayed set. A separate LinkLabel subclass is forced to a transparent
 * background and skin colors, and has no active link area.
 */
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit
{
	public class MyLabelSmallBoldControl : LabelControl, IMyLabelControl
	{
		/// <summary>
		/// Margin is 0 left, 3 top, 8 right and 3 bottom. Each label class here except the
		/// transparent one repeats this value.
		/// </summary>
		protected override Padding DefaultMargin
		{
			get { return new Padding(0, 3, 8, 3); }
		}

		public bool IsGrayed { get; set; }

		/// <summary>
		/// The base runs first, then the small bold skin font and the text color are applied. In
		/// design mode, neither value is touched.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (!DesignModeHelper.IsDesignMode)
			{
				Appearance.Font = ProducerSkinManager.Instance.Common.DialogSmallControlBoldFont;
				ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			}
		}

		/// <summary>
		/// Only at runtime does the custom view info, and with it the disabled and grayed coloring,
		/// take effect. The control is passed twice: once as the styled control and once as the
		/// owner whose Enabled and IsGrayed the painter reads at draw time.
		/// </summary>
		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			if (DesignModeHelper.IsDesignMode)
			{
				return base.CreateViewInfo();
			}
			else
			{
				return new MyLabelControlViewInfo(this, this);
			}
		}
	}

	public class MyLargeBoldLabelControl : LabelControl, IMyLabelControl
	{
		protected override Padding DefaultMargin
		{
			get { return new Padding(0, 3, 8, 3); }
		}

		public bool IsGrayed { get; set; }

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (!DesignModeHelper.IsDesignMode)
			{
				Appearance.Font = ProducerSkinManager.Instance.Common.DialogLargeBoldControlFont;
				ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			}
		}

		/// <summary>
		/// Pinned to the skin text color: the getter ignores the stored value and the setter
		/// discards its argument. Any assignment, including the one in OnCreateControl, therefore
		/// just writes the current skin color to the base. The attributes keep the property out of
		/// the designer and out of serialization.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public override Color ForeColor
		{
			get { return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor; }
			set
			{
				base.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			}
		}

		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			if (DesignModeHelper.IsDesignMode)
			{
				return base.CreateViewInfo();
			}

			return new MyLabelControlViewInfo(this, this);
		}
	}

	/// <summary>
	/// MyLabelControl's OnCreateControl must run first, because it sets the normal font that this
	/// replaces with the bold one. Like its base, this also runs in design mode.
	/// </summary>
	public class MyLabelBoldControl : MyLabelControl
	{
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlBoldFont;
		}
	}

	public class MyLabelControlObjectPainter : LabelControlSkinObjectPainter
	{
		/// <summary>
		/// This is the control whose state decides the text color at each draw, not when the
		/// painter is built.
		/// </summary>
		private readonly Control _ownerControl;

		public MyLabelControlObjectPainter(ISkinProvider skinProvider, Control ownerControl)
			: base(skinProvider)
		{
			_ownerControl = ownerControl;
		}

		/// <summary>
		/// Disabled takes priority over grayed. An enabled control that is not grayed keeps
		/// whatever color the appearances already hold. Both the paint appearance and the view
		/// info's appearance get the color before the base draws the text.
		/// </summary>
		protected override void DrawSimpleString(LabelInfoArgs le)
		{
			var mySkin = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;
			if (!_ownerControl.Enabled)
			{
				le.PaintAppearance.ForeColor = mySkin.DisabledTextColor;
				le.ViewInfo.Appearance.ForeColor = mySkin.DisabledTextColor;
			}
			else if (_ownerControl is IMyLabelControl && ((IMyLabelControl)_ownerControl).IsGrayed)
			{
				le.PaintAppearance.ForeColor = mySkin.GrayedTextColor;
				le.ViewInfo.Appearance.ForeColor = mySkin.GrayedTextColor;
			}

			base.DrawSimpleString(le);
		}

		/// <summary>
		/// HTML-formatted text follows the same disabled-then-grayed rule as plain text.
		/// </summary>
		protected override void DrawHtmlString(LabelInfoArgs le)
		{
			var mySkin = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;
			if (!_ownerControl.Enabled)
			{
				le.PaintAppearance.ForeColor = mySkin.DisabledTextColor;
				le.ViewInfo.Appearance.ForeColor = mySkin.DisabledTextColor;
			}
			else if (_ownerControl is IMyLabelControl && ((IMyLabelControl)_ownerControl).IsGrayed)
			{
				le.PaintAppearance.ForeColor = mySkin.GrayedTextColor;
				le.ViewInfo.Appearance.ForeColor = mySkin.GrayedTextColor;
			}

			base.DrawHtmlString(le);
		}
	}

	public class MyLabelControlViewInfo : LabelControlViewInfo
	{
		private readonly Control _ownerControl;

		public MyLabelControlViewInfo(BaseStyleControl obj, Control ownerControl)
			: base(obj)
		{
			_ownerControl = ownerControl;
		}

		/// <summary>
		/// The base must rebuild its painters first, otherwise it would overwrite the replacement.
		/// Each call creates a new painter tied to the active look and feel and to the owner
		/// control.
		/// </summary>
		protected override void UpdatePainters()
		{
			base.UpdatePainters();
			ReflectionHelpers.SetField<LabelControlObjectPainter>(this, "labelPainter", new MyLabelControlObjectPainter(LookAndFeel.ActiveLookAndFeel, _ownerControl));
		}
	}

	public class MyLabelSmallControl : LabelControl, IMyLabelControl
	{
		protected override Padding DefaultMargin
		{
			get { return new Padding(0, 3, 8, 3); }
		}

		public bool IsGrayed { get; set; }

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			if (!DesignModeHelper.IsDesignMode)
			{
				Appearance.Font = ProducerSkinManager.Instance.Common.DialogSmallControlFont;
				ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			}
		}

		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			if (DesignModeHelper.IsDesignMode)
			{
				return base.CreateViewInfo();
			}

			return new MyLabelControlViewInfo(this, this);
		}
	}

	/// <summary>
	/// Unlike the other labels, this is a WinForms LinkLabel and does not use the custom painter.
	/// </summary>
	public class MyTransparentLabelControl : LinkLabel
	{
		public MyTransparentLabelControl()
		{
			if (!DesignModeHelper.IsDesignMode)

			{
				doSet();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public override Color BackColor
		{
			// Always transparent. Any value assigned is dropped and Transparent is written
			// instead.
			get { return Color.Transparent; }
			set
			{
				base.BackColor = Color.Transparent;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public override Color ForeColor
		{
			get { return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor; }
			set
			{
				base.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			}
		}

		/// <summary>
		/// Writes to base.ForeColor directly, since the override's setter would ignore its value
		/// anyway. Every link color except the disabled one matches the text color, and together
		/// with the arrow cursor, no underline and an empty LinkArea starting at 0 with length 0,
		/// the text looks and acts like plain text.
		/// </summary>
		private void doSet()
		{
			base.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			base.BackColor = Color.Transparent;
			LinkColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			DisabledLinkColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
			ActiveLinkColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			VisitedLinkColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			Cursor = Cursors.Arrow;
			LinkBehavior = LinkBehavior.NeverUnderline;
			LinkArea = new LinkArea(0, 0);
		}

		/// <summary>
		/// The skin values are set before base creation runs and are set again after it, so
		/// whatever the base changes during creation is overwritten.
		/// </summary>
		protected override void OnCreateControl()
		{
			if (!DesignModeHelper.IsDesignMode)

			{
				doSet();
			}

			base.OnCreateControl();
			if (!DesignModeHelper.IsDesignMode)

			{
				doSet();
			}
		}
	}

	public class MyLabelControl : LabelControl, IMyLabelControl
	{
		/// <summary>
		/// The skin text color is captured when the control is constructed. OnCreateControl applies
		/// this stored value rather than reading the skin again, so to change the color, set
		/// MyForeColor before the control is created.
		/// </summary>
		public MyLabelControl()
		{
			MyForeColor =
				ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
		}

		protected override Padding DefaultMargin
		{
			get { return new Padding(0, 3, 8, 3); }
		}

		public bool IsGrayed { get; set; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public Color MyForeColor { get; set; }

		/// <summary>
		/// Font and color are applied here even in design mode, unlike the sibling classes.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
			ForeColor = MyForeColor;
		}

		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			if (DesignModeHelper.IsDesignMode)
			{
				return base.CreateViewInfo();
			}

			return new MyLabelControlViewInfo(this, this);
		}
	}

	/// <summary>
	/// Combines the large skin font with a foreground color pinned to the skin text color, as in
	/// MyLargeBoldLabelControl.
	/// </summary>
	public class MyLargeLabelControl : LabelControl, IMyLabelControl
	{
		protected override Padding DefaultMargin
		{
			get { return new Padding(0, 3, 8, 3); }
		}

		public bool IsGrayed { get; set; }

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			if (!DesignModeHelper.IsDesignMode)
			{
				Appearance.Font = ProducerSkinManager.Instance.Common.DialogLargeControlFont;
				ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public override Color ForeColor
		{
			get { return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor; }
			set
			{
				base.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
			}
		}

		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			if (DesignModeHelper.IsDesignMode)
			{
				return base.CreateViewInfo();
			}
			else
			{
				return new MyLabelControlViewInfo(this, this);
			}
		}
	}
}
