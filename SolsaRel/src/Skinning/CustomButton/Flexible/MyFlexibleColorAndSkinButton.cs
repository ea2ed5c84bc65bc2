using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomTextEdit;

namespace SolsaRel.Skinning.CustomButton.Flexible
{
	[Designer(typeof (MyButtonCustomerDesigner))]
	public class MyFlexibleColorAndSkinButton : SimpleButton, IMyButtonOffsetsProvider
	{
		// 20.01.2016 added
		public virtual Point InternalImageOffset { get; set; }
		public virtual Point InternalCaptionOffset { get; set; }


		// Looks like: 3,3,3,3
		protected override Padding DefaultMargin
		{
			get { return MySimpleButton.ButtonDefaultMargin; }
		}

		// 29.01.2016
		// Damit man in abgeleiteten Klassen die Wortwahl leicht anpassen kann
		protected internal virtual String GetSkinElementName()
		{
			return "Button";
		}

		// 29.01.2016
		// Damit man in abgeleiteten Klassen die Wortwahl leicht anpassen kann
		protected internal virtual Color GetForeColor(ObjectState state)
		{
			return SkinHelper.DialogButtonTextColor;
		}

		protected internal virtual Color GetFocusRectangleColor(ObjectState state)
		{
			if (!state.HasFlag(ObjectState.Hot)) return SkinHelper.DialogButtonFocusRectangleNormalColor;
			return SkinHelper.DialogButtonFocusRectangleHoverColor;
		}

		// 27.01.2017 added
		public bool WantDrawFocusRectangle { get; set; }

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			AllowGlyphSkinning = DefaultBoolean.True;

			// Damit man nicht immer die Appearances am Button Setzen muss.
			Appearance.Font = SkinHelper.DialogButtonFont;
		}


		// 29.01.2016
		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			// Damit der Designer auch ordentlich funzt!
			if (DesignModeHelper.IsDesignMode) return base.CreateViewInfo();

			return new MyFlexibleColorAndSkinButtonViewInfo(this);
		}

		#region AllowFocus, DefaultBoolean AllowGlyphSkinning

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool AllowFocus
		{
			get { return false; }
			set { base.AllowFocus = false; }
		}

		// 28.01.2016
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DefaultBoolean AllowGlyphSkinning
		{
			get { return DefaultBoolean.True; }
			set { base.AllowGlyphSkinning = DefaultBoolean.True; }
		}

		#endregion
	}


	public class MyFlexibleColorAndSkinButtonSkinEditorPainter : SkinEditorButtonPainter
	{
		private readonly MyFlexibleColorAndSkinButton _owner;

		public MyFlexibleColorAndSkinButtonSkinEditorPainter(ISkinProvider provider, MyFlexibleColorAndSkinButton owner)
			: base(provider)
		{
			_owner = owner;

			// 28.01.2016
			// Field access because :
			// not just set: 'fButtonPainter = CreatePainter();' because virtual method-calls from within ctor forbidden! (by resharper)
			fButtonPainter = doCreatePainter();
		}

		// 29.01.2016
		protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
		{
			if (_owner == null) return SkinHelper.DialogButtonTextColor;
			var state = _owner.GetViewInfo().State;
			return _owner.GetForeColor(state);
		}

		protected override void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect)
		{
			// 20.01.2016
			// offset el daddy
			if (_owner != null)
			{
				rect.Offset(_owner.InternalImageOffset);
			}

			// 28.01.2016
			bool disabledState = e.State.HasFlag(ObjectState.Disabled);

			// Always draw the image in the "normal" state.
			e.State &= ~ObjectState.Disabled;

			base.DrawKindImage(e, rect);

			// 28.01.2016
			if (disabledState)
			{
				e.State |= ObjectState.Disabled;
			}
		}

		// 28.01.2016
		// Use custom created painter always
		protected override ObjectPainter CreatePainter()
		{
			return doCreatePainter();
		}

		// 28.01.2016
		// Use custom created painter always
		private ObjectPainter doCreatePainter()
		{
			// Damit der Designer auch ordentlich funzt!
			if (DesignModeHelper.IsDesignMode) return base.CreatePainter();

			return new MySkinElementPainter(_owner);
		}

		// Ah, der SimpleButton-Painter zeichnet im ctor "CommonSkins.GetSkin(provider)" und speichert das 
		// in einem statischen field fSkinElementAppearance. 
		// (provider zu default da ehe null an ctor übergeben wird.)
		// jedenfalls ist das static (irgendwie ein memory-leak bzw. blöd...?)
		// => dümmste Anpassung:
		// elementPainter.Element.Image(?!) dazulegen, reicht nicht,
		protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, ButtonPredefines kind)
		{
			// Damit der Designer auch ordentlich funzt!
			if (DesignModeHelper.IsDesignMode || _owner == null) return base.GetSkinElement(e, kind);
			return CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel)[_owner.GetSkinElementName()];
		}

		// 28.01.2016
		// recht dezentes Focus Rect
		protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
		{
			if (_owner != null && _owner.WantDrawFocusRectangle)
			{
				var state = _owner == null ? e.State : _owner.GetViewInfo().State;
				rect.Offset(-1, 1);
				rect.Height -= 2;
				rect.Width -= -2;
				var color = _owner.GetFocusRectangleColor(state);
				e.Paint.DrawFocusRectangle(e.Graphics, rect, color, Color.Empty);
			}
			else
			{
				if (_owner == null)
				{
					// Falls der Painter ausserhalb des "MyFlexibleColorAndSkinButton" eingesetzt wird...
					base.DrawFocusRect(e, rect);
				}
			}
		}
	}

	// 28.01.2016
	public class MyFlexibleColorAndSkinButtonViewInfo : SimpleButtonViewInfo
	{
		private readonly MyFlexibleColorAndSkinButton _owner;

		public MyFlexibleColorAndSkinButtonViewInfo(MyFlexibleColorAndSkinButton owner)
			: base(owner)
		{
			_owner = owner;
		}

		protected override SkinElement GetSkinElement(string commonElement)
		{
			// wichtig für gesamten Skin : el owner ist hier notwendig (statt null)!
			// owner nimmt umgelegten owner s.o. GetButtonPainter
			var ownerButton = _owner ?? (MyFlexibleColorAndSkinButton) OwnerControl;

			// Damit der Designer auch ordentlich funzt!
			if (DesignModeHelper.IsDesignMode || ownerButton == null) return base.GetSkinElement(commonElement);
			return CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel)[
				ownerButton.GetSkinElementName()];
		}

		// 28.01.2016
		// Override!
		protected override EditorButtonPainter GetButtonPainter()
		{
			// Damit der Designer auch ordentlich funzt!
			if (DesignModeHelper.IsDesignMode) return base.GetButtonPainter();

			return new MyFlexibleColorAndSkinButtonSkinEditorPainter(null, _owner ?? (MyFlexibleColorAndSkinButton) OwnerControl);
		}
	}
}
