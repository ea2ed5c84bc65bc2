/*
 * Lets the user choose how color codes are shown: hex, RGB or none. On load the dialog centers
 * itself, fills lists, copies the static ColorHelper.ColorCodeDisplay setting into three check
 * edits sharing radio group 1, then refreshes the UI. Only the OK click writes the checked choice
 * back to ColorHelper, so Cancel or closing the window leaves the setting as it was. Window state
 * is saved on every close.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomPanel;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using SolsaRel.Skinning.CustomButton;

namespace NorvoFen.Main.UI.ColorManagement
{
	/// <summary>
	/// Options for displaying color codes.
	/// </summary>
	public partial class ColorSelectOptionsForm : DevExpressXtraFormBase
	{
		#region Constructor

		/// <summary>
		/// C'tor
		/// </summary>
		public ColorSelectOptionsForm()
		{
			// Required for designer support
			InitializeComponent();
		}

        #endregion

        #region FillItemToControls/ FillControlsToItem

        /// <summary>
        /// Fills the item to the controls.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            ColorHelper.ColorCodeDisplayMode displayMode = ColorHelper.ColorCodeDisplay;
            
            // If the stored mode matches none of the three values, all edits stay unchecked.
            displayHexRadioButton.Checked = (displayMode == ColorHelper.ColorCodeDisplayMode.Hex);
            displayRgbRadioButton.Checked = (displayMode == ColorHelper.ColorCodeDisplayMode.Rgb);
            displayNoColorCodeRadioButton.Checked = (displayMode == ColorHelper.ColorCodeDisplayMode.None);
        }

        /// <summary>
        /// Fills the controls to item.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Tested in the order hex, RGB, none; the first checked edit wins.
            if (displayHexRadioButton.Checked)
            {
                ColorHelper.ColorCodeDisplay = ColorHelper.ColorCodeDisplayMode.Hex;
            }
            else if (displayRgbRadioButton.Checked)
            {
                ColorHelper.ColorCodeDisplay = ColorHelper.ColorCodeDisplayMode.Rgb;
            }
            else if (displayNoColorCodeRadioButton.Checked)
            {
                ColorHelper.ColorCodeDisplay = ColorHelper.ColorCodeDisplayMode.None;
            }
            else
            {
                // Reached only when no edit is checked, for example after an unmatched stored
                // mode; the exception leaves the OK click without a saved setting.
                throw new Exception();
            }
        }

        #endregion

        #region Events

		private void ColorSelectOptionsForm_Load(object sender, EventArgs e)
		{
			CenterToParent();

			#region Resource handling

			InitiallyFillLists();
            FillItemToControls();

			#endregion

			PerformUpdateUI(null);
		}

		private void ColorSelectOptionsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			#region Save state to Persistance

			// Runs for OK, Cancel and closing from the window frame alike.
			PersistanceHelper.SaveState(this);

			#endregion
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			FillControlsToItem();
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on an explicit dispose, not from the finalizer path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
