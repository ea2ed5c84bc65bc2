/*
 * Single-line text box with a skin-derived fixed height, the dialog font and colours, and the
 * custom border. As with the spin editor, a non-empty BorderSkinInfo outside design mode makes the
 * constructor swap in the view info built by the repository item. OnPaint fills the background
 * before the base paints. A caret hidden through DoHideCaret is hidden again whenever the control
 * regains focus, until DoShowCaret is called.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using BorderSkinning;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using NorvoFen.ExtendedControls.Core.General;
	using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

	[Designer(typeof (MySingleLineInputCustomerDesigner))]
	public class MyTextEdit : ExtendedManagedCueTextEdit, IMyBorderSkinInfoProvider, ISupportInitialize
	{
		#region Constants

		private const int AddIndent = 5;

		#endregion

		#region Public Properties

		/// <summary>
		/// Bottom margin of 7 pixels. MySpinEdit also uses it as its default margin.
		/// </summary>
		public static readonly Padding DefMargin = new Padding(0, 0, 0, 7);

		public MyBorderSkinInfo BorderSkinInfo { get; private set; }

		[DefaultValue(true)]
		public bool WantHoverBorder { get; set; }

		[DefaultValue(true)]
		public bool WantFocusBorder { get; set; }

		[DefaultValue(true)]
		public bool WantDisabledBorder { get; set; }

		#endregion

		#region Overridden Members

		protected override Padding DefaultMargin => DefMargin;

		private bool _wantHideCaret;

		public void DoHideCaret()
		{
			HideCaret();
			_wantHideCaret = true;
		}

		public void DoShowCaret()
		{
			ShowCaret();
			_wantHideCaret = false;
		}

		/// <summary>
		/// Hiding the caret once does not last across focus changes, so it is hidden again on every
		/// focus gain while the flag set by DoHideCaret is on.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (_wantHideCaret)
				HideCaret();
		}

		#endregion

		#region Constructor

		static MyTextEdit()
		{
			RepositoryItemMyTextEdit.Register();
		}

		public MyTextEdit() : this(MyBorderSkinInfo.Default)
		{
		}

		public MyTextEdit(MyBorderSkinInfo skinInfo)
		{
			BorderSkinInfo = skinInfo;
			WantFocusBorder = true;
			WantHoverBorder = true;
			WantDisabledBorder = true;
			if (!DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty())
				this.SetField("_viewInfo", Properties.CreateViewInfo());
		}

		#endregion

		protected override Point CalculateCueLabelPosition(Point location)
		{
			Point q = base.CalculateCueLabelPosition(location);
			// Only Y comes from the base. X is always 9 plus AdditionalCueOffsetX, whatever
			// location is passed.
			return new Point(9 + AdditionalCueOffsetX, q.Y);
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
			ViewInfo.AppearanceDisabled.ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor;
			ViewInfo.AppearanceDisabled.Options.UseForeColor = true;
			// AutoHeight is turned off first, and the Height assignment goes through the property
			// below, which ignores the value and applies calcHeight.
			Properties.AutoHeight = false;
			Height = calcHeight();
			ForeColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor;
		}

		#region Custom: Properties, Design

		/// <summary>
		/// Getter, setter and both size limits all use calcHeight, so no assignment can change the
		/// height; only the width is free, from 10 to 16384.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int Height
		{
			get { return calcHeight(); }
			set { base.Height = calcHeight(); }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize
		{
			get { return new Size(10, calcHeight()); }
			set { base.MinimumSize = new Size(10, calcHeight()); }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize
		{
			get { return new Size(16384, calcHeight()); }
			set { base.MaximumSize = new Size(16384, calcHeight()); }
		}

		private int calcHeight()
		{
			// Example: with a skin height of 24 pixels, a NoBorder editor is 22 pixels high and
			// any other border style gives 24.
			int heightDecrease = BorderStyle == BorderStyles.NoBorder ? 2 : 0;
			return ProducerSkinManager.Instance.Common.TextBoxSingleLineHeightPixel - heightDecrease;
		}

		public override string EditorTypeName => "MyTextEdit";

		/// <summary>
		/// If the base item is not a RepositoryItemMyTextEdit, a new unattached instance is
		/// returned, so settings made through it do not reach the editor.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMyTextEdit Properties => base.Properties as RepositoryItemMyTextEdit ?? new RepositoryItemMyTextEdit();

		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			// The whole editor bounds are painted in the current appearance's back colour first;
			// the base painting then draws on top of it.
			Brush backBrush = ViewInfo.PaintAppearance.GetBackBrush(ViewInfo.GInfo.Cache);
			e.Graphics.FillRectangle(backBrush, ViewInfo.Bounds);

			base.OnPaint(e);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
