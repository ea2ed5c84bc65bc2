/*
 * Edits an HTML image element supplied through Element in place. On load, the form fills the
 * alignment list, copies the element's align value, four paddings and source into the controls,
 * then refreshes which controls are enabled. OK copies them back. Element must be set before the
 * form loads, because FillItemToControls reads it without a null check. Only the top spin edit has
 * a change handler: while the lock box is checked it pushes its value to the other three, and
 * _ignoreDistanceChange suppresses that while values are being loaded.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

using ecode = Ralvenor.EnterpriseLibrary.Common.ExceptionHelper;
using rbase=NorvoFen.RuntimeBase;
using rmain=NorvoFen.Main;
using rcontrols=SolsaRel;

namespace NorvoFen.Main.UI.Html.Common
{
	public partial class HtmlEditorImagePropertiesForm : rcontrols.General.Base.DevExpressXtraFormBase
	{
		public HtmlEditorImagePropertiesForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Both FillItemToControls and FillControlsToItem read and write this element directly, so
		/// OK changes the page's element itself.
		/// </summary>
		public mshtml.IHTMLImgElement Element
		{
			get;
			set;
		}

		public override void DoUpdateUI(rcontrols.General.UIUpdating.UpdateUIInformation information)
		{
			if (!DesignMode)
			{
				if (!((rbase.AppHost.RuntimeBaseHost)rmain.Code.AppHost.MainHost.Current).IsExiting)
				{
					if (UuiController.ShouldProcess(information))
					{
						base.DoUpdateUI(information);

						buttonOK.Enabled = (!string.IsNullOrEmpty(imageControl.ImageObjectID));

						// Top is left editable on purpose: while locked it is the only input, and
						// its handler copies its value to the three read-only sides.
						distanceLeftSpinEdit.Properties.ReadOnly=distanceRightSpinEdit.Properties.ReadOnly=distanceBottomSpinEdit.Properties.ReadOnly=
						lockDistanceCheckEdit.Checked;
					}
				}
			}
		}

		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();

			// This entry's value is empty, so an element with no align value matches it when the
			// controls are filled.
			alignmentComboBox.Properties.Items.Add(new Ralvenor.EnterpriseLibrary.Common.Collections.Pair(Main.Properties.Resources.Str_UIHtml_ImageAlignStandard, string.Empty));
			alignmentComboBox.Properties.Items.Add(new Ralvenor.EnterpriseLibrary.Common.Collections.Pair(Main.Properties.Resources.Str_UIHtml_ImageAlignAbsBottom, "absbottom"));
			alignmentComboBox.Properties.Items.Add(new Ralvenor.EnterpriseLibrary.Common.Collections.Pair(Main.Properties.Resources.Str_UIHtml_ImageAlignAbsMiddle, "absmiddle"));
			alignmentComboBox.Properties.Items.Add(new Ralvenor.EnterpriseLibrary.Common.Collections.Pair(Main.Properties.Resources.Str_UIHtml_ImageAlignBaseLine, "baseline"));
			alignmentComboBox.Properties.Items.Add(new Ralvenor.EnterpriseLibrary.Common.Collections.Pair(Main.Properties.Resources.Str_UIHtml_ImageAlignBottom, "bottom"));
			alignmentComboBox.Properties.Items.Add(new Ralvenor.EnterpriseLibrary.Common.Collections.Pair(Main.Properties.Resources.Str_UIHtml_ImageAlignLeft, "left"));
			alignmentComboBox.Properties.Items.Add(new Ralvenor.EnterpriseLibrary.Common.Collections.Pair(Main.Properties.Resources.Str_UIHtml_ImageAlignMiddle, "middle"));
			alignmentComboBox.Properties.Items.Add(new Ralvenor.EnterpriseLibrary.Common.Collections.Pair(Main.Properties.Resources.Str_UIHtml_ImageAlignRight, "right"));
			alignmentComboBox.Properties.Items.Add(new Ralvenor.EnterpriseLibrary.Common.Collections.Pair(Main.Properties.Resources.Str_UIHtml_ImageAlignTextTop, "texttop"));
			alignmentComboBox.Properties.Items.Add(new Ralvenor.EnterpriseLibrary.Common.Collections.Pair(Main.Properties.Resources.Str_UIHtml_ImageAlignTop, "top"));
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			// Lower-casing lets an align of "Left" match "left". If nothing matches, the combo
			// keeps its current selection.
			var valueToFind=Ralvenor.EnterpriseLibrary.Common.ConvertHelper.ToString(Element.align, string.Empty).ToLowerInvariant();
			foreach(Ralvenor.EnterpriseLibrary.Common.Collections.Pair pair in alignmentComboBox.Properties.Items)
			{
				if (pair.Value as string == valueToFind)
				{
					alignmentComboBox.SelectedItem = pair;
					break;
				}
			}

			// Without this flag, a lock still checked from earlier would copy top onto left as
			// soon as top is assigned.
			_ignoreDistanceChange = true;
			distanceLeftSpinEdit.Value = extractValue(((mshtml.IHTMLElement)Element).style.paddingLeft);
			distanceTopSpinEdit.Value = extractValue(((mshtml.IHTMLElement)Element).style.paddingTop);
			distanceRightSpinEdit.Value = extractValue(((mshtml.IHTMLElement)Element).style.paddingRight);
			distanceBottomSpinEdit.Value = extractValue(((mshtml.IHTMLElement)Element).style.paddingBottom);
			_ignoreDistanceChange = false;

			// Lock starts checked only when all four paddings are equal. With the flag cleared,
			// the resulting CheckedChanged copies top to the other sides, which changes nothing
			// because they are already equal.
			lockDistanceCheckEdit.Checked =
				(
				(distanceLeftSpinEdit.Value == distanceTopSpinEdit.Value) &&
				(distanceLeftSpinEdit.Value == distanceRightSpinEdit.Value) &&
				(distanceLeftSpinEdit.Value == distanceBottomSpinEdit.Value)
				);




			// Picking an image only changes the image control, so this handler re-runs DoUpdateUI
			// to re-evaluate the OK button.
			imageControl.ButtonPressed += new EventHandler(imageControl_ButtonPressed);
			{
				string src = Element.src;
				src=Main.Code.ExternalEditing.
					WebExternEditManager.AdjustImageLinks(src, Main.Code.ExternalEditing.ExternalEditStartStopMode.Stop, Main.Code.ExternalEditing.ExternalEditPathMode.Absolute);
				if (src.IndexOf("oid://", StringComparison.Ordinal) == 0)
				{
					imageControl.ImageObjectID = src;
				}
			}
		}

		private static int extractValue(object o)
		{
			// A null or blank padding counts as 0.
			if (o == null || o.ToString().Trim().Length <= 0)
				return 0;

			// Strips "px", so " 12PX" becomes "12" and returns 12. Fractional pixels are rounded,
			// and a value such as "2em" that still contains letters counts as 0.
			string dString = o.ToString().ToLowerInvariant().Replace("px", string.Empty).Trim();
			double d;
			return double.TryParse(dString, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? Convert.ToInt32(d) : 0;
		}

		protected override void FillControlsToItem()
		{
			base.FillControlsToItem();

			{
				var p=((Ralvenor.EnterpriseLibrary.Common.Collections.Pair)(object)alignmentComboBox.SelectedItem);
				// The first list entry stores an empty value, and that value is written as the
				// align.
				if (p != null) Element.align = p.Value as string;
			}

			((mshtml.IHTMLElement)Element).style.paddingLeft = string.Format("{0}px", (int) distanceLeftSpinEdit.Value);
			((mshtml.IHTMLElement)Element).style.paddingTop = string.Format("{0}px", (int) distanceTopSpinEdit.Value);
			((mshtml.IHTMLElement)Element).style.paddingRight = string.Format("{0}px", (int) distanceRightSpinEdit.Value);
			((mshtml.IHTMLElement)Element).style.paddingBottom = string.Format("{0}px", (int) distanceBottomSpinEdit.Value);

			{
				string src = imageControl.ImageObjectID;
				// Start mode is the counterpart of the Stop conversion used when loading, applied
				// before the id is written back as src.
				src=Main.Code.ExternalEditing.
					WebExternEditManager.AdjustImageLinks(src, Main.Code.ExternalEditing.ExternalEditStartStopMode.Start, Main.Code.ExternalEditing.ExternalEditPathMode.Absolute);
				Element.src = src;
			}
		}

		void imageControl_ButtonPressed(object sender, EventArgs e)
		{
			PerformUpdateUI();
		}

		private void HtmlEditorImagePropertiesForm_Load(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				CenterToParent();

				InitiallyFillLists();
				FillItemToControls();
				PerformUpdateUI();
			}
		}

		private void HtmlEditorImagePropertiesForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				FillControlsToItem();
			}
			catch (rbase.App.ValidationException)
			{
				// buttonOK carries DialogResult.OK. Resetting it to None keeps the dialog open
				// when validation fails, and the exception is still rethrown.
				DialogResult = DialogResult.None;

				throw;
			}
		}

		/// <summary>
		/// True only while FillItemToControls assigns the four spin edits.
		/// </summary>
		private bool _ignoreDistanceChange;

		private void distanceTopSpinEdit_EditValueChanged(object sender, EventArgs e)
		{
			// When locked, the top value overwrites right, bottom and left in that order.
			if (!_ignoreDistanceChange)
			{
				if (lockDistanceCheckEdit.Checked)
				{
					distanceRightSpinEdit.Value = distanceTopSpinEdit.Value;
					distanceBottomSpinEdit.Value = distanceTopSpinEdit.Value;
					distanceLeftSpinEdit.Value = distanceTopSpinEdit.Value;
				}

				PerformUpdateUI();
			}
		}

		private void lockDistanceCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			if (!_ignoreDistanceChange)
			{
				// Calling the top handler directly makes checking the lock immediately equalise
				// all sides to the top value.
				distanceTopSpinEdit_EditValueChanged(null,null);
				PerformUpdateUI();
			}
		}
	}
}
