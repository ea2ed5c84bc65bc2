/*
 * Ribbon that recolours the text of check items according to their state, fixes item alignment to
 * the top, disables key tips and shortens animations at run time. It uses its own bar manager and
 * view info. It also tracks its containing form so that the color helper is attached to the
 * drop-down button when that form loads, and it can write the main-form margins into the shared
 * ribbon skin.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraBars.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon
{
	/// <summary>
	/// My ribbon with my one customised methodes
	/// </summary>
	public class MyRibbonControl : RibbonControl
	{
		public MyRibbonControl()
			: base()
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				// Text recolouring is wired only at run time.
				CustomDrawItem += ribbonControl_CustomDrawItem;
			}
		}

		private void ribbonControl_CustomDrawItem(object sender, BarItemCustomDrawEventArgs e)
		{
			// Only check item links are recoloured; every other item keeps the colour from its
			// appearance.
			var barItemLink = e.RibbonItemInfo?.Item as BarCheckItemLink;
			if (barItemLink != null)
			{
				var barItem = barItemLink.Item;
				if (barItem != null)
				{
					var appInfos = ProducerSkinManager.Instance.CurrentSkin.MainFormRibbonAppearanceInfos;
					// Checked and disabled links share the pressed colour. A highlighted link
					// shows the pressed colour if it is checked and the hover colour otherwise;
					// all other states use the normal colour. The colour is written to the item
					// itself, so it is shared by all links of that item.
					if (e.State == BarLinkState.Checked || e.State == BarLinkState.Disabled)
					{
						barItem.ItemAppearance.Normal.ForeColor = appInfos.ContentPressedTextColor;
					}
					else if (e.State == BarLinkState.Highlighted)
					{
						barItem.ItemAppearance.Normal.ForeColor = barItem.Checked
							? appInfos.ContentPressedTextColor
							: appInfos.ContentHoverTextColor;
					}
					else
					{
						barItem.ItemAppearance.Normal.ForeColor = appInfos.ContentNormalTextColor;
					}
				}
			}
		}


		/// <summary>
		/// Gets or sets a value specifying how ribbon items are vertically aligned within the ribbon.
		/// </summary>
		/// <value>A <see cref="VertAlignment"/> enumeration member specifying how ribbon items are vertically aligned within the ribbon.</value>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override VertAlignment ItemsVertAlign
		{
			// Always reports Top; the setter ignores the value passed in and stores Top, so
			// callers cannot change the alignment.
			get
			{
				return VertAlignment.Top;
			}
			set
			{
				base.ItemsVertAlign = VertAlignment.Top;
			}
		}

		/// <summary>
		/// Changes the ribbon skin of the default look and feel, which is shared, so every ribbon
		/// drawn with that skin gets these margins. Header indents already in the skin are
		/// overwritten through the indexer. Missing ones are added through the non-public
		/// SetProperty method, and if that method is not found, the indent is left unset.
		/// </summary>
		internal static void SetMainFormRibbonDimensions()
		{
			Skin ribbonSkin = RibbonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);

			SkinElement tabPanelElement = ribbonSkin[RibbonSkins.SkinTabPanel];

			// Red indent from left and right margins of Ribbon content area
			tabPanelElement.Info.ContentMargins.Left = MyMainFormRibbonAppearanceInfos.ContentMarginLeft;
			tabPanelElement.Info.ContentMargins.Right = MyMainFormRibbonAppearanceInfos.ContentMarginRight;

			MethodInfo theMethod = ribbonSkin.Properties.GetType().GetMethod("SetProperty", BindingFlags.NonPublic | BindingFlags.Instance);

			if (ribbonSkin.Properties.ContainsProperty(RibbonSkins.OptTabHeaderLeftXIndent))
			{
				ribbonSkin.Properties[RibbonSkins.OptTabHeaderLeftXIndent] = MyMainFormRibbonAppearanceInfos.HeaderMarginLeft;
			}
			else
			{
				theMethod?.Invoke(ribbonSkin.Properties, new object[] { RibbonSkins.OptTabHeaderLeftXIndent, MyMainFormRibbonAppearanceInfos.HeaderMarginLeft });
			}

			if (ribbonSkin.Properties.ContainsProperty(RibbonSkins.OptTabHeaderRightXIndent))
			{
				ribbonSkin.Properties[RibbonSkins.OptTabHeaderRightXIndent] = MyMainFormRibbonAppearanceInfos.HeaderMarginRight;
			}
			else
			{
				theMethod?.Invoke(ribbonSkin.Properties, new object[] { RibbonSkins.OptTabHeaderRightXIndent, MyMainFormRibbonAppearanceInfos.HeaderMarginRight });
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			if (!DesignModeHelper.IsDesignMode)
			{
				ItemsVertAlign = VertAlignment.Top;

				// Makes No Difference:
				Manager.AllowGlyphSkinning = true;

				// Key tips are disabled, and item and page animations are shortened to 10.
				AllowKeyTips = false;

				// Needs to be done for the Small images!!!	
				ItemAnimationLength = 10;
				PageAnimationLength = 10;
			}
		}

		/// <summary>
		/// The form whose Load event is currently subscribed. It is kept so that the handler can be
		/// removed when the ribbon moves to another form.
		/// </summary>
		private System.Windows.Forms.Form _loadForm;

		private void Form_Load(object sender, EventArgs args)
		{
			this.AttachColorHelperToDropDownButton();
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);

			// Created only once; the filter suppresses any tooltip that has no title.
			if (ToolTipController == null)
			{
				ToolTipController = new ToolTipController();
				ToolTipController.BeforeShow += (_, args) => args.Show = !string.IsNullOrEmpty(args.Title);
			}

			// The old form is unsubscribed before the new one is looked up, so at most one form
			// holds the handler. A null FindForm result leaves no form subscribed.
			if (_loadForm != null)
			{
				_loadForm.Load -= Form_Load;
			}

			_loadForm = FindForm();
			if (_loadForm != null)
			{
				_loadForm.Load += Form_Load;
			}
		}

		/// <summary>
		/// Both factories return the custom types only outside the designer.
		/// </summary>
		protected override RibbonBarManager CreateBarManager()
		{
			if (DesignModeHelper.IsDesignMode)
			{
				return base.CreateBarManager();
			}

			return new MyRibbonBarManager(this);
		}

		protected override RibbonViewInfo CreateViewInfo()
		{
			if (DesignModeHelper.IsDesignMode)
			{
				return base.CreateViewInfo();
			}

			return new MyRibbonViewInfo(this);
		}
	}
}
