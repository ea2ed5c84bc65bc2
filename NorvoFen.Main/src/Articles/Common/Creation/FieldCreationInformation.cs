/*
 * Represents one style field on a form. CreateControl adds up to three controls to one owning
 * control: an optional label, the control built by the implementation that
 * FieldCreationImplFactory picks, and an optional info icon. It then keeps the result and its
 * layout values. PostProcess places and sizes fields that use custom position and size, and
 * IntelligentGetFieldValue reads a value back through a fresh implementation, using the stored
 * Control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using ZetaLongPaths;
using NorvoFen.Main.Articles.Common.Creation.Impls;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.Main.Articles.NonVisuals;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using SolsaRel;
using SolsaRel.Skinning.CustomLabelEdit;

namespace NorvoFen.Main.Articles.Common.Creation
{
	public class FieldCreationInformation
	{
		#region fields

		private readonly IControlsCreationHost _creationHost;
		private readonly Control _owningControl;
		/// <summary>
		/// FieldCreationInformationCollection.Create hands the same controller to every field, so
		/// changes made through it affect all of them.
		/// </summary>
		private readonly ToolTipController _toolTipController;

		#endregion

		#region constructor

		public FieldCreationInformation(WebStyleFieldDefinitionBase fieldDefinition,
			Control owningControl, ToolTipController toolTipController, IControlsCreationHost creationHost)
		{
			this.FieldDefinition = fieldDefinition;
			this._owningControl = owningControl;
			this._toolTipController = toolTipController;
			this._creationHost = creationHost;
		}

		#endregion

		#region helper properties

		/// <summary>
		/// A null definition, or a host that hides labels, means no label is made.
		/// </summary>
		private bool wantCreateLabel => !_creationHost.WantHideLabels && FieldDefinition != null && FieldDefinition.WantShowLabel;

		private bool wantCreateInfoTextControl => FieldDefinition != null && FieldDefinition.WantShowInfoText &&
		                                          !(FieldDefinition is WebStyleFieldDefinitionInfoIcon);

		#endregion

		#region properties

		public Control Label { get; private set; }
		public Control Control { get; private set; }
		public Control InfoText { get; private set; }
		public WebStyleFieldDefinitionBase FieldDefinition { get; }
		public int StyleFieldID => FieldDefinition.ID;
		public CreationResult CreationResult { get; private set; }
		public int? OwnHeightInPixel { get; private set; }

		public int LabelAdditionalAlignTopYOffset { get; private set; }
		public int InfoTextAdditionalAlignTopYOffset { get; private set; }
		public bool ForceAlignLabelTop { get; private set; }

		public ToolTipController ToolTipController => this._toolTipController;

		public IControlsCreationHost CreationHost => this._creationHost;

		#endregion

		#region main controller method

		public CreationResult CreateControl(bool create, UIOptimizedFieldDefinition uiFieldDefinition,
			CreationContext creationContext)
		{
			// create LaBel

			if (wantCreateLabel)
			{
				// The text is the definition's Label plus a colon, e.g. "Title" becomes "Title:".
				MyLabelControl labelControl = new MyLabelControl
				{
					Text = FieldDefinition.Label + ":",
					Padding = new(0),
					Margin = new(0),
					AutoSize = true
				};

				Label = labelControl;
				_owningControl.Controls.Add(labelControl);
			}

			// creating
			FieldCreationImplBase impl = FieldCreationImplFactory.FactorizeImplementation(FieldDefinition);
			CreationResult creationResult = impl.CreateControl(create, creationContext, uiFieldDefinition);

			Control = creationResult.Control;
			OwnHeightInPixel = creationResult.OwnHeightInPixel;
			LabelAdditionalAlignTopYOffset = creationResult.LabelAdditionalAlignTopYOffset;
			InfoTextAdditionalAlignTopYOffset = creationResult.InfoTextAdditionalAlignTopYOffset;
			ForceAlignLabelTop = creationResult.ForceAlignLabelTop;

			// Implementations may return no control, and only a non-null one is added; the layout
			// values above are copied either way.
			if (creationResult.Control != null)
			{
				_owningControl.Controls.Add(Control);
			}

			if (creationResult.NonVisualPageItem != null)
			{
				_creationHost.RememberNonVisualArticle(creationResult.NonVisualPageItem);
			}

			// Passes the implementation's extra top padding on to the UI definition, where layout
			// code can read it.
			uiFieldDefinition.YPaddingAddTop = creationResult.YPaddingAddTop;

			if (this.wantCreateInfoTextControl)
			{
				PictureBox i = new PictureBox
				{
					Padding = new(0),
					Margin = new(0),
					AutoSize = true,
					TabStop = false,
					SizeMode = PictureBoxSizeMode.AutoSize,
					Image = ArticlesCreationResourcesHolder.InformationSmallWhite,
					Cursor = Cursors.Help
				};

				i.Click += (sender, args) =>
				{
					// A plain click does nothing beyond the tooltip; only a click with Ctrl held
					// asks the host to show the full info text.
					if (Control.ModifierKeys.HasFlag(Keys.Control))
					{
						this._creationHost.ShowInfoText(this.FieldDefinition.UserInfoText);
					}
				};

				// The 20000 ms auto-pop delay is set on the shared controller, so it applies to
				// every tooltip that controller shows.
				this._toolTipController.AutoPopDelay = 20000;
				this._toolTipController.SetToolTip(i, this.FieldDefinition.UserInfoText);

				this.InfoText = i;

				_owningControl.Controls.Add(i);
			}

			CreationResult = creationResult;

			return creationResult;
		}

		/// <summary>
		/// Acts only on CustomPositionAndSize fields, and for those creationResult.Control must be
		/// non-null. The definition is read from uiFieldDefinition, not from this object.
		/// </summary>
		public void PostProcess(UIOptimizedFieldDefinition uiFieldDefinition,
			CreationContext creationContext, CreationResult creationResult,
			IFieldLayoutSimpleExpressionEvaluator expressionEvaluator)
		{
			WebStyleFieldDefinitionBase fd = uiFieldDefinition.FieldDefinition;

			if (fd.LayoutMode == FieldLayoutMode.CustomPositionAndSize)
			{
				Control ctl = creationResult.Control;

				// For X and Y, both fallbacks are the current coordinate, so the auto and 100
				// percent markers leave the position unchanged.
				ctl.Location = new Point
				{
					X = (int) ResolveMagics(fd.GetX(expressionEvaluator), ctl.Left, ctl.Left),
					Y = (int) ResolveMagics(fd.GetY(expressionEvaluator), ctl.Top, ctl.Top)
				};

				// Here 100 percent means the parent's client size: a raw width of -5 in a parent
				// 400 pixels wide gives 400. Without a parent, the control's own size is used.
				ctl.Size = new Size
				{
					Width = (int) ResolveMagics(fd.GetWidth(expressionEvaluator), ctl.Width,
						ctl.Parent?.ClientSize.Width ?? ctl.Width),
					Height = (int) ResolveMagics(fd.GetHeight(expressionEvaluator), ctl.Height,
						ctl.Parent?.ClientSize.Height ?? ctl.Height)
				};

				ctl.Anchor = translateAnchor(fd.Anchor);
			}
		}

		/// <summary>
		/// Known markers map to fixed results: -4 to autoValue, -5 to oneHunderedPercentValue, -3
		/// and -2 to 7, -1 to 30 and -6 to 5. Any other value comes back unchanged. The match uses
		/// the value truncated toward zero, so -4.7 counts as -4.
		/// </summary>
		public static double ResolveMagics(double rawValue, double autoValue, double oneHunderedPercentValue)
		{
			switch ((int) rawValue)
			{
				case -4:
					return autoValue;

				case -5:
					return oneHunderedPercentValue;

				case -3:
					return 7;

				case -2:
					return 7;

				case -1:
					return 30;

				case -6:
					return 5;

				default:
					return rawValue;
			}
		}

		/// <summary>
		/// Each flag is copied by name, so the numeric values of the two enums need not agree; no
		/// flags yields None.
		/// </summary>
		private static AnchorStyles translateAnchor(FieldLayoutAnchorStyles anchor)
		{
			AnchorStyles result = AnchorStyles.None;

			if (anchor.HasFlag(FieldLayoutAnchorStyles.Top))
			{
				result |= AnchorStyles.Top;
			}

			if (anchor.HasFlag(FieldLayoutAnchorStyles.Bottom))
			{
				result |= AnchorStyles.Bottom;
			}

			if (anchor.HasFlag(FieldLayoutAnchorStyles.Left))
			{
				result |= AnchorStyles.Left;
			}

			if (anchor.HasFlag(FieldLayoutAnchorStyles.Right))
			{
				result |= AnchorStyles.Right;
			}

			return result;
		}

		#endregion

		#region IGetFieldValueOrProvideDefault implementation

		/// <summary>
		/// When EqualsNoCase matches the name, the value comes from a new implementation that is
		/// given the stored Control. That Control is still null if CreateControl has not run.
		/// </summary>
		public bool IntelligentGetFieldValue(string name, bool isCreated, out string value,
			IDynamicDialogPartProvider provider)
		{
			if (FieldDefinition.Name.EqualsNoCase(name))
			{
				FieldCreationImplBase impl = FieldCreationImplFactory.FactorizeImplementation(FieldDefinition);
				value = impl.IntelligentGetFieldValue(name, isCreated, Control, provider);

				return true;
			}

			// Without a match, the out value is an empty string rather than null.
			value = String.Empty;

			return false;
		}

		#endregion
	}
}
