/*
 * Edits the CSS background settings (image, color, attachment, repeat, size and position) stored
 * under one field of a value dictionary, with a live preview. SetInformation must be called first;
 * it keeps the caller's dictionary and gives the form a clone to edit. On Load the lists are
 * filled, the model read through CssBackgroundImageSelectController is copied into the controls,
 * and the controls are then written back so the working model matches their form. Later edits
 * restart a 200 ms timer, and each tick writes the controls into the clone and re-navigates the
 * preview. OK flushes any pending edit and puts the clone's model into the original dictionary;
 * _duringFill keeps change handlers quiet while controls are set in code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MoreLinq;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.Articles.ArticleDataInputs.CssBackgroundImageSelect.Helper;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ColorSelection;
using NorvoFen.Main.Helpers.Help;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Specialized.CssBackgroundImage;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui;
using SolsaRel.General;
using NorvoFen.Main.Application;
using EltaTor.Tools;
using NorvoFen.CommonInterfaces;
using EltaTor.Common;


namespace NorvoFen.Main.Articles.ArticleDataInputs.CssBackgroundImageSelect
{
	public partial class CssBackgroundImageSelectEditForm
		:
		SolsaRel.Skinning.CustomForm.DevExpressXtraFormBase
	{
		/// <summary>
		/// Created by InitiallyFillLists from the placeholderBackColorActive control;
		/// FillItemToControls and fillToModel read and write the color through this editor, so
		/// InitiallyFillLists has to run before either of them.
		/// </summary>
		NorvoFen.Main.ColorSelection.ColorSelectWithFormUserControl _backColorActiveEditor;

		#region Constructors

		public CssBackgroundImageSelectEditForm()
		{
			// Set before InitializeComponent so any change events raised while the designer
			// assigns initial values are ignored; the flag stays true until the first
			// FillItemToControls ends.
			_duringFill = true;
			InitializeComponent();


			if (!DesignMode)
			{
				// Captures the designer layout for showHideMovePanels: belowPanel.Top is 242 and
				// sizeAdditionalPanel ends at 157 + 69 = 226, so the delta is 16.
				_initialBottomPanelY = belowPanel.Top;
				_initialDeltaY = belowPanel.Top - sizeAdditionalPanel.Bottom;
				// Each button's Tag holds "x|y" percentages (0, 50 or 100); the grid is always
				// searched by Tag, never by index.
				_posButtons = new[]
					{
						buttonTopLeft,
						buttonTop,
						buttonTopRight,
						buttonLeft,
						buttonCenterMiddle,
						buttonRight,
						buttonBottomLeft,
						buttonBottom,
						buttonBottomRight,
					};
			}
		}
		#endregion

		#region Private Fields

		/// <summary>
		/// _values is the working clone that every handler edits; _originalValues is the caller's
		/// dictionary, written only in CmdOK_Click.
		/// </summary>
		private NorvoFen.CommonInterfaces.StringObjectDictionary _values = null;
		private NorvoFen.CommonInterfaces.StringObjectDictionary _originalValues = null;
		private string _fieldName = null;
		private NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.IArticleStyleLike _article = null;
		private readonly int _initialBottomPanelY;
		private readonly int _initialDeltaY;
		/// <summary>
		/// Null means fillToModel leaves Position alone; true means take it from the checked grid
		/// button; false means take it from the spin and unit controls.
		/// </summary>
		private bool? _posButtonsChanged = null;
		private readonly SolsaRel.Skinning.CustomButton.InDialogCheck.MyInDialogCheckButton[] _posButtons = null;
		bool _duringFill;
		#endregion

		#region Protected Methods

		/// <summary>
		/// Load calls this before FillItemToControls, which needs the color editor created here.
		/// </summary>
		protected override void InitiallyFillLists()
		{
			base.InitiallyFillLists();
			ColorSelectHelper.CreateColorEditor(placeholderBackColorActive, out _backColorActiveEditor);
			_backColorActiveEditor.ValueChanged+= backColorActiveEditor_ValueChanged;
		}

		protected override void FillItemToControls()
		{
			base.FillItemToControls();

			// Setting the controls below raises their change events; with the flag on, those
			// handlers neither restart the timer nor overwrite _posButtonsChanged.
			_duringFill = true;
			
			var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

			// Background-Color Active
			_backColorActiveEditor.ControlValue = model.Color;

			// Attachment
			fixCheckEdit.Checked = model.Attachment.EqualsNoCase("fixed");

			// Repeat
			repeatXCheckEdit.Checked = model.Repeat.ContainsNoCase("repeat-x") || model.Repeat.EqualsNoCase("repeat");
			repeatYCheckEdit.Checked = model.Repeat.ContainsNoCase("repeat-y") || model.Repeat.EqualsNoCase("repeat");

			// Size
			var size = model.Size;
			// For cover or contain both size editors are set to auto; otherwise the size is split
			// on spaces and padded with "auto", so "50%" becomes "50%" and "auto".
			if (size == "cover" || size == "contain")
			{
				sizeComboBox.EditValue = model.Size;
				putSize("auto", sizeXSpinEdit, sizeXUnitComboBox);
				putSize("auto", sizeYSpinEdit, sizeYUnitComboBox);
			}
			else
			{
				sizeComboBox.EditValue = "size";
				List<string> sizeSeparated = CssBackgroundImageHelper.Split(model.Size, ' ').ToList();
				while (sizeSeparated.Count < 2) sizeSeparated.Add("auto");
				
				putSize(sizeSeparated[0], sizeXSpinEdit, sizeXUnitComboBox);
				putSize(sizeSeparated[1], sizeYSpinEdit, sizeYUnitComboBox);
			}

			// A missing second part defaults to "center"; keywords become percentages ("right"
			// gives "100%"), while other values such as "12px" pass through unchanged.
			var positionSeparated = CssBackgroundImageHelper.Split(model.Position, ' ').ToList();
			while (positionSeparated.Count < 2) positionSeparated.Add("center");
			string snapX;
			if (!isSnapXFromPredefined(positionSeparated[0], out snapX))
				snapX = positionSeparated[0];
			string snapY;
			if (!isSnapYFromPredefined(positionSeparated[1], out snapY))
				snapY = positionSeparated[1];
			putPosition(snapX, positionXValueSpinEdit, positionXUnitComboBox);
			putPosition(snapY, positionYValueSpinEdit, positionYUnitComboBox);

			// Only when both parts are 0, 50 or 100 percent is a grid button checked; for example
			// "right center" gives spins 100 and 50, matching Tag "100|50" on buttonRight.
			string posX;
			if (isSnapXFromPercentage(snapX, out posX))
			{
				string posY;
				if (isSnapYFromPercentage(snapY, out posY))
				{
					string match = string.Format("{0}|{1}", (int)positionXValueSpinEdit.Value,
					                             (int)positionYValueSpinEdit.Value);
					// ReSharper disable once PossibleNullReferenceException
					_posButtons.First(b => (string)b.Tag == match).Checked = true;
				}
			}

			_duringFill = false;

		} // FillItemToControls

		/// <summary>
		/// Except for "auto", the unit is found by suffix among the combo's items and the rest is
		/// parsed with the invariant culture, so "12.5em" gives 12.5 and "em"; a value with no
		/// known suffix is parsed whole and the unit is cleared.
		/// </summary>
		private static void putSize(string size, DevExpress.XtraEditors.SpinEdit valueControl, SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit unitControl)
		{
			if (size == "auto")
			{
				valueControl.EditValue = null;
				unitControl.EditValue = size;
			}
			else
			{
				foreach (string item in (System.Collections.ICollection)unitControl.Properties.Items)
				{
					if (size.EndsWith(item))
					{
						valueControl.Value = size.Substring(0, size.Length - item.Length).ToDecimal(CultureInfo.InvariantCulture);
						unitControl.Text = item;
						return;
					}
				}
				valueControl.Value = size.ToDecimal(CultureInfo.InvariantCulture);
				unitControl.Text = null;
			}
		}

		/// <summary>
		/// Works like putSize without the auto case; the position combos list only px, % and em.
		/// </summary>
		private static void putPosition(string position, DevExpress.XtraEditors.SpinEdit valueControl, SolsaRel.Skinning.CustomComboBoxEdit.MyComboBoxEdit unitControl)
		{
            foreach (string item in (System.Collections.ICollection)unitControl.Properties.Items)
			{
				if (position.EndsWith(item))
				{
					valueControl.Value = position.Substring(0, position.Length - item.Length).ToDecimal(CultureInfo.InvariantCulture);
					unitControl.Text = item;
					return;
				}
			}
			valueControl.Value = position.ToDecimal(CultureInfo.InvariantCulture);
			unitControl.Text = null;
		}

		/// <summary>
		/// The inverse of putSize: the unit "auto" alone yields "auto" and the number is ignored;
		/// otherwise value and unit are joined with invariant formatting, so 12.5 and "em" give
		/// "12.5em".
		/// </summary>
		private static string getSize(DevExpress.XtraEditors.SpinEdit valueControl, Control unitControl)
		{
			if (unitControl.Text == "auto")
			{
				return unitControl.Text;
			}
			else
			{
				return String.Format(CultureInfo.InvariantCulture, "{0}{1}", valueControl.Value, unitControl.Text);
			}
		}

		private static string getPosition(DevExpress.XtraEditors.SpinEdit valueControl, Control unitControl)
		{
			return String.Format(CultureInfo.InvariantCulture, "{0}{1}", valueControl.Value, unitControl.Text);
		}

		/// <summary>
		/// Edits go to the clone; the original dictionary receives the model only when OK is
		/// clicked.
		/// </summary>
		public void SetInformation(
			NorvoFen.CommonInterfaces.StringObjectDictionary values,
			string fieldName,
			NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.IArticleStyleLike article
			)
		{
			_values = (NorvoFen.CommonInterfaces.StringObjectDictionary)values.Clone();
			_originalValues = values;
			_fieldName = fieldName;
			_article = article;

		} // SetInformation

		/// <summary>
		/// The preview is rebuilt from the working dictionary, then PerformUpdateUI re-runs
		/// DoUpdateUI so the button and editor states follow the model.
		/// </summary>
		private void updatePreview()
		{
			var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);
			previewControl.WebBrowser.Navigate(HtmlPreviewPreparer.MakeUrlToShowInWebbrowser(model));

			PerformUpdateUI();
		}

		#endregion

		#region Protected Methods

		public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
		{
			if (DesignMode || MainHost.Instance.IsExiting ||
			    !UuiController.ShouldProcess(information)) return;

			base.DoUpdateUI(information);

			var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

			// Edit and delete are usable only while the model has an image ID, and each size value
			// editor is disabled while its unit is auto.
			buttonEditImage.Enabled = buttonDeleteImage.Enabled = !string.IsNullOrEmpty(model.ImageObjectID);

		    sizeXSpinEdit.Enabled = sizeXUnitComboBox.Text != "auto";
		    sizeYSpinEdit.Enabled = sizeYUnitComboBox.Text != "auto";
		}

		#endregion

		#region Event Handlers

		private void CssBackgroundImageSelectEditForm_Load(object sender, EventArgs e)
		{
			if( !DesignMode )
			{
				CenterToParent();

				InitiallyFillLists();

				FillItemToControls();

				// False rather than null, so the first fillToModel re-derives Position from the
				// spins and checks or clears the grid to match.
				_posButtonsChanged = false;

				fillToModel();
				showHideMovePanels();
				updatePreview();
				handleImageChanged();

				base.PerformUpdateUI();
			}

		} // CssBackgroundImageSelectEditForm_Load

		private void CmdOK_Click(System.Object sender, System.EventArgs e)
		{
			// A running timer means the last edit has not reached the model yet; stopping it and
			// calling fillToModel flushes that edit before the model is copied.
			if (changedTimer.Enabled)
			{
				changedTimer.Stop();
				fillToModel();
			}
			var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);
			CssBackgroundImageSelectController.PutModel(_originalValues, _fieldName, model);
		}

		private void buttonEditImage_Click(object sender, EventArgs e)
		{
			var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

			// With no image ID, EditImage is passed null; the name and preview are refreshed only
			// when it returns true.
			if (AssetManagementImagesUIEditingController.EditImage(
						string.IsNullOrEmpty(model.ImageObjectID) ? null : MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(model.ImageObjectID)
					))
			{
				handleImageChanged();
				updatePreview();
			}
		}

		private void buttonSelectImage_Click(object sender, EventArgs e)
		{
			WebImageAsset asset = AssetManagementImagesUIHelper.QuickImportImageNew();
			if (!asset.IsNullOrEmpty() && asset != null)
			{
				// The field is cleared with DeleteModel first, and the new image ID is set on the
				// model GetModel returns after that delete, not on the earlier one.
				CssBackgroundImageSelectController.DeleteModel(_values, _fieldName, MainHost.Instance.WebProject);
				var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);
				model.ImageObjectID = asset.ObjectID.BuildObjectIDString(NorvoFen.RuntimeBusinessLogic.Webbing.Misc.ObjectType.Image);
				CssBackgroundImageSelectController.PutModel(_values, _fieldName, model);
				handleImageChanged();
				updatePreview();
			}
		}

		private void buttonDeleteImage_Click(object sender, EventArgs e)
		{
			CssBackgroundImageSelectController.DeleteModel(_values, _fieldName, MainHost.Instance.WebProject);
			handleImageChanged();
			updatePreview();
		}

		private void handleImageChanged()
		{
			var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

			var asset = string.IsNullOrEmpty(model.ImageObjectID) ? null : MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(model.ImageObjectID);
			imageNameControl.Text = asset == null ? string.Empty : asset.Name;
		}

		private void showHideMovePanels()
		{
			// "size" shows the size panel and puts belowPanel back at 242; cover or contain hides
			// it and moves belowPanel up to sizeComboBox.Bottom 150 + 16 = 166.
			bool show = sizeComboBox.Text.Trim().EqualsNoCase("size");
		    using (new ControlRedrawPauser(this, true))
		    {
		        if (show)
		        {
		            belowPanel.Top = _initialBottomPanelY;
		            sizeAdditionalPanel.Visible = true;
		        }
		        else
		        {
		            belowPanel.Top = sizeComboBox.Bottom + _initialDeltaY;
		            sizeAdditionalPanel.Visible = false;
		        }
		    }
		}

		private void sizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_duringFill)
			{
				// The layout changes at once, while the model update waits for the timer.
				showHideMovePanels();
				startChangedTimer();
			}
		}

		void buttonPosition_Click(object sender, EventArgs e)
		{
			if (!_duringFill)
			{
				// Once a grid button is chosen, the group may no longer be left with all buttons
				// unchecked, and the next fillToModel takes Position from the checked button.
				_posButtons.ForEach(b => b.AllowAllUnchecked = false);
				_posButtonsChanged = true;
				startChangedTimer();
			}
		}

		private void positionXValueSpinEdit_EditValueChanged(object sender, EventArgs e)
		{
			if (!_duringFill)
			{
				// False makes the next fillToModel read Position from the spin and unit controls
				// and select the matching grid button, if any.
				_posButtonsChanged = false;
				startChangedTimer();
			}
		}

		private void positionXUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_duringFill)
			{
				_posButtonsChanged = false;
				startChangedTimer();
			}
		}

		private void positionYValueSpinEdit_EditValueChanged(object sender, EventArgs e)
		{
			if (!_duringFill)
			{
				_posButtonsChanged = false;
				startChangedTimer();
			}
		}

		private void positionYUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_duringFill)
			{
				_posButtonsChanged = false;
				startChangedTimer();
			}
		}

		private void sizeXSpinEdit_EditValueChanged(object sender, EventArgs e)
		{
			if (!_duringFill)
			{
                // Size, repeat, attachment and color edits leave _posButtonsChanged as it is, so
                // they alone do not rewrite Position.
                startChangedTimer();
			}
		}

		private void sizeXUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_duringFill)
			{
				startChangedTimer();
			}
		}

		private void sizeYSpinEdit_EditValueChanged(object sender, EventArgs e)
		{
			if (!_duringFill)
			{
				startChangedTimer();
			}
		}

		private void sizeYUnitComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_duringFill)
			{
				startChangedTimer();
			}
		}

		private void repeatXCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			if (!_duringFill)
			{
				startChangedTimer();
			}
		}

		private void repeatYCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			if (!_duringFill)
			{
				startChangedTimer();
            }
        }

        private void fixCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (!_duringFill)
            {
                startChangedTimer();
            }
        }

	    private void backColorActiveEditor_ValueChanged(object sender, EventArgs e)
		{
			if (!_duringFill)
			{
				startChangedTimer();
			}
		}

		#endregion

		/// <summary>
		/// Each pass overwrites repeat, attachment, color and size from the controls, but changes
		/// Position only when _posButtonsChanged has a value.
		/// </summary>
		private void fillToModel()
		{
			var model = CssBackgroundImageSelectController.GetModel(_values, _fieldName);

			// Background-Repeat
			model.Repeat = buildRepeat();

			// Attachment
			model.Attachment = buildAttachment();

			// Background-Color Active
			model.Color = ConvertHelper.ToString(_backColorActiveEditor.ControlValue);

			var sizeSpecial = sizeComboBox.Text;
			if (sizeSpecial == "cover" || sizeSpecial == "contain")
			{
				model.Size = sizeComboBox.Text;
			}
			else
			{
				model.Size = string.Format("{0} {1}", getSize(sizeXSpinEdit, sizeXUnitComboBox), getSize(sizeYSpinEdit, sizeYUnitComboBox));
			}

			if (_posButtonsChanged.HasValue)
			{
				if (_posButtonsChanged.Value)
				{
					// Position from buttons

					var selectedButton = _posButtons.First(b => b.Checked);
					var data = ((string)selectedButton.Tag).Split('|');

					var posX = data[0] + '%';
					var posY = data[1] + '%';
					string snapX;
					isSnapXFromPercentage(posX, out snapX);
					string snapY;
					isSnapYFromPercentage(posY, out snapY);

					// These assignments fire the position change handlers, which set
					// _posButtonsChanged to false and restart the timer; the reset to null below
					// keeps that extra tick from rewriting Position.
					putPosition(posX, positionXValueSpinEdit, positionXUnitComboBox);
					putPosition(posY, positionYValueSpinEdit, positionYUnitComboBox);

					model.Position = string.Format("{0} {1}", snapX, snapY);
				}
				else
				{
					string snapX = getPosition(positionXValueSpinEdit, positionXUnitComboBox);
					string snapY = getPosition(positionYValueSpinEdit, positionYUnitComboBox);
					string posX;
					string posY;
					// Values such as "50%" and "100%" become "center bottom" and check Tag
					// "50|100"; anything else, such as "12px", clears every grid button and is
					// written unchanged.
					if (isSnapXFromPercentage(snapX, out posX) && isSnapYFromPercentage(snapY, out posY))
					{
						string match = string.Format("{0}|{1}", (int)positionXValueSpinEdit.Value,
						                             (int)positionYValueSpinEdit.Value);
						_posButtons.ForEach(b => b.AllowAllUnchecked = false);
						// ReSharper disable once PossibleNullReferenceException
						_posButtons.First(b => (string)b.Tag == match).Checked = true;
						model.Position = string.Format("{0} {1}", posX, posY);
					}
					else
					{
						_posButtons.ForEach(b =>
							{
								b.AllowAllUnchecked = true;
								b.Checked = false;
							});

						model.Position = string.Format("{0} {1}", snapX, snapY);
					}
				}
			}
			// Reset after every pass, so a later tick caused only by other controls leaves
			// Position untouched.
			_posButtonsChanged = null;

			CssBackgroundImageSelectController.PutModel(_values, _fieldName, model);
		}

		/// <summary>
		/// Exact string match only: "0%", "50%" and "100%" map to keywords, and any other spelling
		/// returns false with a null result.
		/// </summary>
		private static bool isSnapXFromPercentage(string posX, out string snapX)
		{
			switch (posX)
			{
				case "0%":
					snapX = "left";
					return true;
				case "50%":
					snapX = "center";
					return true;
				case "100%":
					snapX = "right";
					return true;
				default:
					snapX = null;
					return false;
			}
		}

		/// <summary>
		/// The inverse of isSnapXFromPercentage, used when reading a stored position into the
		/// controls.
		/// </summary>
		private static bool isSnapXFromPredefined(string posX, out string snapX)
		{
			switch (posX)
			{
				case "left":
					snapX = "0%";
					return true;
				case "center":
					snapX = "50%";
					return true;
				case "right":
					snapX = "100%";
					return true;
				default:
					snapX = null;
					return false;
			}
		}

		private static bool isSnapYFromPercentage(string posY, out string snapY)
		{
			switch (posY)
			{
				case "0%":
					snapY = "top";
					return true;
				case "50%":
					snapY = "center";
					return true;
				case "100%":
					snapY = "bottom";
					return true;
				default:
					snapY = null;
					return false;
			}
		}

		private static bool isSnapYFromPredefined(string posY, out string snapY)
		{
			switch (posY)
			{
				case "top":
					snapY = "0%";
					return true;
				case "center":
					snapY = "50%";
					return true;
				case "bottom":
					snapY = "100%";
					return true;
				default:
					snapY = null;
					return false;
			}
		}

		private string buildRepeat()
		{
			var s = new StringBuilder();
			// Both boxes checked yields "repeat", so "repeat-x" and "repeat-y" are never appended
			// together; with neither checked the result is "no-repeat".
			if(repeatXCheckEdit.Checked&&repeatYCheckEdit.Checked)
			{
				s.Append("repeat");
			}
			else
			{
				if( repeatXCheckEdit.Checked ) {
					s.Append("repeat-x");
				}
				if( repeatYCheckEdit.Checked ) {
					s.Append("repeat-y");
				}
			}
			if( s.Length<=0 ) {
				s.Append("no-repeat");
			}
			return s.ToString().Trim();
		}

        private string buildAttachment()
        {
            var s = new StringBuilder();
            if (fixCheckEdit.Checked)
            {
                s.Append("fixed");
            }
            return s.ToString().Trim();
        }

        private void startChangedTimer()
        {
            // Stopping before starting restarts the interval, so a burst of edits produces a
            // single tick 200 ms after the last one.
            changedTimer.Stop();
            changedTimer.Start();
        }

        private void changedTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so each burst runs fillToModel and the preview update
            // only once.
            changedTimer.Stop();
            fillToModel();
            updatePreview();
        }
	}
}
