/*
 * Wraps one style field definition and builds the WinForms controls that show it inside an owning
 * control: an optional caption label, the editing control from the factory-chosen implementation,
 * and an optional info icon with a tooltip. CreateControl must run first, because it stores the
 * controls and the layout hints that later code reads through the properties. PostProcess then
 * sets the position, size and anchor of Layout-mode fields, resolving placeholder values through
 * ResolveMagics. IntelligentGetFieldValue reads a value back through a fresh implementation, using
 * the control stored by CreateControl.
 */
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using Keys = System.Windows.Forms.Keys;
using Padding=System.Windows.Forms.Padding;

namespace NorvoFen.Main.PageContent.Articles.Common.Creation
{
	public class FieldCreationInformation
	{
		private readonly Control _owningControl;

		private SvgImage _svgInfoImage;

		public FieldCreationInformation(WebStyleFieldDefinitionBase fieldDefinition, Control owningControl, MyToolTipController toolTipController, IControlsCreationHost creationHost)
		{
			FieldDefinition = fieldDefinition;
			_owningControl = owningControl;
			ToolTipController = toolTipController;
			CreationHost = creationHost;
		}

		/// <summary>
		/// A label is created only when the host does not hide labels and the definition exists and
		/// asks for one. A null definition gives false here instead of throwing.
		/// </summary>
		private bool wantCreateLabel => !CreationHost.WantHideLabels && FieldDefinition?.WantShowLabel == true;

		private bool wantCreateInfoTextControl
		{
			get
			{
				var fieldDefinition = FieldDefinition;
				return fieldDefinition != null && fieldDefinition.WantShowInfoText && !(fieldDefinition is WebStyleFieldDefinitionInfoIcon);
			}
		}

		public Control Label { get; private set; }

		public Control Control { get; private set; }

		public Control InfoText { get; private set; }

		public System.Guid StyleFieldID => FieldDefinition.ID;

		public int? OwnHeightInPixel { get; private set; }

		public int LabelAdditionalAlignTopYOffset { get; private set; }

		public int InfoTextAdditionalAlignTopYOffset { get; private set; }

		public bool ForceAlignLabelTop { get; private set; }

		public bool UseRealControlHeightInSmallLabelAboveMode { get; private set; }

		public WebStyleFieldDefinitionBase FieldDefinition {get;}

		public CreationResult CreationResult { get; private set; }

		public MyToolTipController ToolTipController { get; }

		public IControlsCreationHost CreationHost {get;}

		public CreationResult CreateControl(bool create, UIOptimizedFieldDefinition uiFieldDefinition, CreationContext creationContext)
		{
			if (wantCreateLabel)
			{
				// In small-labels-above mode the small label control is used with no trailing
				// colon. Otherwise a colon is appended, so a label "Title" shows as "Title:".
				var small = creationContext.Owner.AdditionalConfigurationInformation.SmallLabelsAboveControls ? string.Empty : ":";
				Control labelControl = creationContext.Owner.AdditionalConfigurationInformation.SmallLabelsAboveControls ? new MyLabelSmallControl() : new MyLabelControl();
				labelControl.Text = FieldDefinition.Label + small;
				labelControl.Padding = new Padding(0);
				labelControl.Margin = new Padding(0);
				labelControl.AutoSize = true;
				Label = labelControl;
				_owningControl.Controls.Add(labelControl);
			}

			var implBase = FieldCreationImplFactory.FactorizeImplementation(FieldDefinition);
			var creationResult = implBase.CreateControl(
					create,
					creationContext,
					uiFieldDefinition);
			Control = creationResult.Control;
			OwnHeightInPixel = creationResult.OwnHeightInPixel;
			LabelAdditionalAlignTopYOffset = creationResult.LabelAdditionalAlignTopYOffset;
			InfoTextAdditionalAlignTopYOffset = creationResult.InfoTextAdditionalAlignTopYOffset;
			ForceAlignLabelTop = creationResult.ForceAlignLabelTop;
			UseRealControlHeightInSmallLabelAboveMode = creationResult.UseRealControlHeightInSmallLabelAboveMode;
			// An implementation may return no control. In that case nothing is added and Control
			// stays null, while any non-visual page item is handed to the host to keep.
			if (creationResult.Control != null)
			{
				_owningControl.Controls.Add(Control);
			}
			if (creationResult.NonVisualPageItem != null)
			{
				CreationHost.RememberNonVisualArticle(creationResult.NonVisualPageItem);
			}
			uiFieldDefinition.YPaddingAddTop = creationResult.YPaddingAddTop;

			if (wantCreateInfoTextControl)
			{
				// The icon is drawn at the SVG's own width and height truncated to int, using the
				// per-instance cached image. The colour mode falls back to Mandelbrot when the
				// host supplies none.
				var label = new MySimpleSvgPictureControl
				{
					Padding = new Padding(0),
					Margin = new Padding(0),
					AutoSize = true,
					TabStop = false,
					ColorMode = CreationHost.InfoTextColorMode ?? MySimpleSvgPictureColorMode.Mandelbrot,
					SvgImage = getSvgInfoImage(),
					DrawImageSize = new System.Drawing.Size((int)getSvgInfoImage().Width, (int)getSvgInfoImage().Height),
					Cursor = Cursors.Help,
				};
				label.Click += (a, b) =>
							   {
								   // A plain click does nothing. Only Ctrl+click asks the host to
								   // show the info text, while hovering shows the same text as a
								   // tooltip.
								   if (System.Windows.Forms.Control.ModifierKeys.HasFlag(Keys.Control))
								   {
										CreationHost.ShowInfoText(FieldDefinition.UserInfoText);
								   }
							   };
				// This controller is the instance passed in, which the collection gives to every
				// field, so the delay is set on that shared controller.
				ToolTipController.AutoPopDelay = 20000;
				ToolTipController.SetToolTip(label, FieldDefinition.UserInfoText);
				InfoText = label;
				_owningControl.Controls.Add(label);

			}

			this.CreationResult = creationResult;
			return creationResult;
		}

		private SvgImage getSvgInfoImage()
		{
			// Loads the info image from resources on first use and reuses it for every later call
			// on this instance.
			return _svgInfoImage ?? (_svgInfoImage = (SvgImage)ArticlesCreationResources.c_info); 
		}

		public void PostProcess(UIOptimizedFieldDefinition uiFieldDefinition, CreationResult creationResult, IFieldLayoutSimpleExpressionEvaluator expressionEvaluator)
		{
			var fieldDefinition = uiFieldDefinition.FieldDefinition;
			// Only Layout-mode fields are repositioned, and for them creationResult.Control must
			// be non-null.
			if (fieldDefinition.LayoutMode == FieldLayoutMode.Layout)
			{
				var control = creationResult.Control;
				// For position, both the auto and the 100% placeholders keep the current Left or
				// Top. For size, auto keeps the current size, and 100% takes the parent's client
				// width or height, or the control's own size when it has no parent.
				control.Location = new System.Drawing.Point(
						(int)ResolveMagics(fieldDefinition.GetX(expressionEvaluator),           control.Left, control.Left),
						(int)ResolveMagics(fieldDefinition.GetY(expressionEvaluator),           control.Top,  control.Top ));
				control.Size = new System.Drawing.Size(
						(int)ResolveMagics(fieldDefinition.GetWidth(expressionEvaluator),       control.Width,  control.Parent?.ClientSize.Width  ?? control.Width),
						(int)ResolveMagics(fieldDefinition.GetHeight(expressionEvaluator),      control.Height, control.Parent?.ClientSize.Height ?? control.Height));

				control.Anchor = translateAnchor(fieldDefinition.Anchor);
			}
		}

		/// <summary>
		/// Only the integer part selects a case, so -4.7 truncates to -4 and yields autoValue, and
		/// -5 yields the hundred-percent value. -1, -2, -3 and -6 yield fixed constants, and any
		/// other value returns unchanged: 120.9 comes back as 120.9 and becomes 120 in the caller's
		/// int cast.
		/// </summary>
		public static double ResolveMagics(double rawValue, double autoValue, double oneHunderedPercentValue)
		{
			switch ((int)rawValue)
			{
				case -4:
					return autoValue;
				case -5:
					return oneHunderedPercentValue;
				case -3:
					return 7d;
				case -2:
					return 7d;
				case -1:
					return 30d;
				case -6:
					return 5d;
				default:
					return rawValue;
			}
		}

		private static System.Windows.Forms.AnchorStyles translateAnchor(FieldLayoutAnchorStyles anchor)
		{
			// Starts from None and adds each of the four matching flags, so an empty input gives
			// no anchoring.
			var anchors = System.Windows.Forms.AnchorStyles.None;
			if (anchor.HasFlag(FieldLayoutAnchorStyles.Top))
			{
				anchors |= System.Windows.Forms.AnchorStyles.Top;
			}
			if (anchor.HasFlag(FieldLayoutAnchorStyles.Bottom))
			{
				anchors |= System.Windows.Forms.AnchorStyles.Bottom;
			}
			if (anchor.HasFlag(FieldLayoutAnchorStyles.Left))
			{
				anchors |= System.Windows.Forms.AnchorStyles.Left;
			}
			if (anchor.HasFlag(FieldLayoutAnchorStyles.Right))
			{
				anchors |= System.Windows.Forms.AnchorStyles.Right;
			}
			return anchors;
		}

		public bool IntelligentGetFieldValue(string name, bool isCreated, out string value, IDynamicDialogPartProvider provider)
		{
			// When the name does not match, the method returns false with an empty string. On a
			// match it builds a new implementation and passes in the control stored by
			// CreateControl, which is null if CreateControl has not run.
			if (FieldDefinition.Name.EqualsNoCase(name))
			{
				var implBase = FieldCreationImplFactory.FactorizeImplementation(FieldDefinition);
				value = implBase.IntelligentGetFieldValue(name, isCreated, Control, provider);
				return true;
			}
			value = string.Empty;
			return false;
		}
	}
}
