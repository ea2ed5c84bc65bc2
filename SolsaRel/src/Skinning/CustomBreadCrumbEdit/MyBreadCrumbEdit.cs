/*
 * Wraps the bread-crumb editor so each instance has a fixed height, the dialog font and a disabled
 * text color, and supplies its own popup forms and key handler. The static constructor registers
 * the repository item before any instance exists. Height, MinimumSize and MaximumSize all derive
 * from calcHeight. Enter presses reach subscribers through MyBreadCrumbEditHandler, which calls
 * NotifyEnterKeyDown after the base handling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.General;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;
using SolsaRel.Skinning.CustomTextEdit.Normal;

namespace SolsaRel.Skinning.CustomBreadCrumbEdit
{
	public class MyBreadCrumbEdit : BreadCrumbEdit, IMyBorderSkinInfoProvider
	{
		/// <summary>
		/// Skin given to the constructor; an empty one keeps the base view info.
		/// </summary>
		public MyBorderSkinInfo BorderSkinInfo { get; private set; }

		[DefaultValue(true)]
		public Boolean WantHoverBorder { get; set; }
		[DefaultValue(true)]
		public Boolean WantFocusBorder { get; set; }
		[DefaultValue(true)]
		public Boolean WantDisabledBorder { get; set; }

		// 14.10.2015
		// Define default Margin
		protected override Padding DefaultMargin
		{
			get { return MyTextEdit.DefMargin; }
		}

		static MyBreadCrumbEdit()
		{
			RepositoryItemMyBreadCrumbEdit.Register();
		}

		public MyBreadCrumbEdit() : this(MyBorderSkinInfo.Default)
		{
		}

		public MyBreadCrumbEdit(MyBorderSkinInfo skinInfo)
		{
			BorderSkinInfo = skinInfo;
			WantFocusBorder = true;
			WantHoverBorder = true;
			WantDisabledBorder = true;

			// Outside the designer, with a non-empty skin, reflection replaces the base's private
			// view info with one built by this control's repository item.
			if (!DesignModeHelper.IsDesignMode && !BorderSkinInfo.IsEmpty())
				ReflectionHelpers.SetField(this, "_viewInfo", Properties.CreateViewInfo());
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			ViewInfo.Appearance.Font = SkinHelper.DialogNormalControlFont;
			ViewInfo.AppearanceDisabled.ForeColor = SkinHelper.DisabledTextColor;
			ViewInfo.AppearanceDisabled.Options.UseForeColor = true;

			// AutoHeight is turned off so the height set next is not recomputed from the font.
			Properties.AutoHeight = false;
			Properties.AllowFocused = false;
			// This goes through the new Height, whose setter ignores the value and applies
			// calcHeight.
			Height = calcHeight();
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Int32 Height
		{
			get { return calcHeight(); }
			set { base.Height = calcHeight(); }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize
		{
			// Width may range from 10 to 16384 while the height is pinned, so layout can only
			// stretch the control horizontally.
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

		
		int calcHeight()
		{
			// Gives 30 pixels, or 30 - 2 = 28 when BorderStyle is NoBorder.
			return 30 - (BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? 2 : 0);
		}
		#region RepositoryItemBreadCrumbEdit stuff

		// 03.06.2017 copied from devExpress BreadCrumb
		public override string EditorTypeName { get { return "MyBreadCrumbEdit"; } }
		/// <summary>
		/// Because of the as cast, this is null if base.Properties is another type.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMyBreadCrumbEdit Properties { get { return base.Properties as RepositoryItemMyBreadCrumbEdit; } }
		protected override PopupBaseForm CreatePopupForm()
		{
			return new MyBreadCrumbPopupForm(this);
		}
		protected override BreadCrumbNodePopupForm CreateBreadCrumbNodePopupFormInstance()
		{
			return new MyBreadCrumbNodePopupForm(this);
		}
		protected override BreadCrumbEditHandler CreateHandler()
		{
			return new MyBreadCrumbEditHandler(this);
		}

		#endregion

		public event EventHandler EnterKeyDown;

		public void NotifyEnterKeyDown()
		{
			// Copying the delegate first keeps an unsubscribe between check and call from causing
			// a null call.
			EventHandler handler = EnterKeyDown;
			if (handler != null) handler(this, EventArgs.Empty);
		}
	}

	public class MyBreadCrumbEditHandler : BreadCrumbEditHandler
	{
		public MyBreadCrumbEditHandler(BreadCrumbEdit owner)
			: base(owner)
		{
		}

		protected override void OnEnterKeyDown()
		{
			// The cast holds for handlers made by MyBreadCrumbEdit.CreateHandler; any other owner
			// throws InvalidCastException.
			base.OnEnterKeyDown();
			((MyBreadCrumbEdit)Owner).NotifyEnterKeyDown();
		}
	}
}
