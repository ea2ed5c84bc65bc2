/*
 * Splits a CSS font-size string into a number in the spin editor and a unit in the combo box, and
 * joins the two back into one string. SetData parses the string and GetData formats the result,
 * both with invariant culture. Both controls sit on a fixed-height row of 30.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using NorvoFen.RuntimeGui.MiscControls;
using EltaTor.Common;
using SolsaRel.Skinning.CustomUserControl;

namespace NorvoFen.Main.Articles.ArticleDataInputs.FontSizeSelect
{
	public partial class FontSizeSelectControl : DevExpressXtraUserControlBase, IModifyAware
    {
		public FontSizeSelectControl()
		{
			InitializeComponent();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override Size MaximumSize
		{
			// The getter ignores whatever the setter stored, so height is always 30 and only width
			// can vary.
			get { return new System.Drawing.Size(16384, 30); }
			set { base.MaximumSize = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override Size MinimumSize
		{
			get { return new System.Drawing.Size(10, 30); }
			set { base.MinimumSize = value; }
		}

		#region IModifyAware Member

		/// <summary>
		/// SetData sets this flag to true. Nothing in this class resets it.
		/// </summary>
		bool IModifyAware.IsModified { get; set; }

		#endregion


		public void Initialize()
		{
		}

		public void SetData(string value)
		{
			// With no input, the number falls back to the spin editor's minimum and the unit is
			// cleared.
			if (String.IsNullOrEmpty(value))
			{
				this.valueControl.Value = this.valueControl.Properties.MinValue;
				this.unitComboBox.Text = null;
			}
			else
			{
				{
					// Units are tried in list order and the first suffix that matches wins. For
					// example, "1.5em" ends with "em", so the value becomes 1.5 and the unit "em".
					foreach (string unit in this.unitComboBox.Properties.Items)
					{
						if (value.EndsWith(unit))
						{
							this.valueControl.Value = ConvertHelper.ToDecimal(value.Substring(0, value.Length - unit.Length), CultureInfo.InvariantCulture);
							this.unitComboBox.Text = unit;
							((IModifyAware)this).IsModified = true;
							return;
						}
					}
				}

				{
					// When no unit suffix matches, the whole string is parsed as a number and the
					// unit is left empty. For example, "14" gives 14 with no unit.
					this.valueControl.Value = ConvertHelper.ToDecimal(value, CultureInfo.InvariantCulture);
					this.unitComboBox.Text = null;
				}
			}

			{
				((IModifyAware)this).IsModified = true;
			}
		}

		public void GetData(out string value)
		{
			// The number is followed directly by the unit text, with no space between them. An
			// empty unit yields the bare number.
			value = String.Format(CultureInfo.InvariantCulture, "{0}{1}", this.valueControl.Value, this.unitComboBox.Text);
		}
	}
}
