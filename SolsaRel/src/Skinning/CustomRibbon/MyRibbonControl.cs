/*
 * A ribbon that, outside design mode, uses MyRibbonBarManager and MyRibbonViewInfo and fixes
 * several settings when it is created. It also makes sure a tooltip controller exists, and it
 * hooks the Load event of the form it currently sits on to attach a colour helper to drop-down
 * buttons.
 */
namespace SolsaRel.Skinning.CustomRibbon
{
	using System;
	using System.ComponentModel;
	using DevExpress.Utils;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraBars.Ribbon.ViewInfo;

	public class MyRibbonControl : RibbonControl
	{
		/// <summary>
		/// Always Top: the setter ignores its value, and the property is hidden from the designer
		/// and from serialization.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override VertAlignment ItemsVertAlign
		{
			get { return VertAlignment.Top; }
			set { base.ItemsVertAlign = VertAlignment.Top; }
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (!DesignModeHelper.IsDesignMode)
			{
				ItemsVertAlign = VertAlignment.Top;
				Manager.AllowGlyphSkinning = true;
				AllowKeyTips = false;
				ItemAnimationLength = 10;
				PageAnimationLength = 10;
			}
		}

		private System.Windows.Forms.Form _loadForm;

		private void parentForm_Load(object sender, EventArgs e)
		{
			MyRibbonHelper.AttachColorHelperToDropDownButton(this);
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			// A tooltip controller is created only if none is set, and it shows a tip only when
			// that tip has a title.
			if (ToolTipController == null)
			{
				ToolTipController = new DevExpress.Utils.ToolTipController();
				ToolTipController.BeforeShow += (sender,  args) => args.Show = !string.IsNullOrEmpty(args.Title);
			}
			// The handler moves from the previous form to the new one, so reparenting neither
			// leaves it on the old form nor adds it twice; FindForm gives null when there is no
			// form.
			if (_loadForm != null)
				_loadForm.Load -= parentForm_Load;
			_loadForm = FindForm();
			if (_loadForm != null)
				_loadForm.Load += parentForm_Load;
		}

		protected override RibbonBarManager CreateBarManager()
		{
			if (DesignModeHelper.IsDesignMode)
				return base.CreateBarManager();
			return new MyRibbonBarManager(this);
		}

		/// <summary>
		///   Creates a new instance of the <see cref = "RibbonViewInfo" /> class that corresponds to the current type of RibbonControl.
		/// </summary>
		/// <returns>An <see cref = "RibbonViewInfo" /> class descendant that corresponds to the current type of RibbonControl.</returns>
		protected override RibbonViewInfo CreateViewInfo()
		{
			if (DesignModeHelper.IsDesignMode)
				return base.CreateViewInfo();
			return new MyRibbonViewInfo(this);
		}
	}
}
