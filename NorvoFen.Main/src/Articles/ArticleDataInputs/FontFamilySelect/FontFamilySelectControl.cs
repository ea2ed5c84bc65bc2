/*
 * Offers font families in a combo box: the layout's preset fonts first, then, if the layout allows
 * web fonts, recently used web fonts and a sentinel entry. Picking the sentinel opens a web-font
 * dialog. The chosen family is saved to the project's font history, and the list is rebuilt from
 * that history. Call Initialize before SetData, because rebuilding the list clears any item that
 * SetData inserted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using MoreLinq;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.Layout.Fonts.Selection;
using NorvoFen.RuntimeGui.Coding.Textboxes;
using NorvoFen.RuntimeGui.MiscControls;
using EltaTor.WinForms.Common;
using SolsaRel.Skinning.CustomUserControl;
using SolsaRel.Skinning.CustomWinForm;

namespace NorvoFen.Main.Articles.ArticleDataInputs.FontFamilySelect
{
	public partial class FontFamilySelectControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
    {
		/// <summary>
		/// This sentinel entry is only ever added as the last item. Selecting it opens the web-font
		/// dialog instead of becoming the value.
		/// </summary>
		private const string MoreFonts = "<Weitere Schriftarten>";

		public FontFamilySelectControl()
		{
			InitializeComponent();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override Size MaximumSize
		{
			get { return new Size(16384, 30); }
			set { base.MaximumSize = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override Size MinimumSize
		{
			get { return new Size(10, 30); }
			set { base.MinimumSize = value; }
		}

		#region IGetSetValue Member

		object IGetSetValue.ControlValue
		{
			get 
			{
				// This getter trims the text and passes it through EnsureQuotes, while GetData
				// only trims. The two reads can therefore return different strings.
				return this.fontFamilyComboBox.Text.Trim().EnsureQuotes();
			}
			set
			{
				// A null value becomes empty text.
				this.fontFamilyComboBox.Text = value == null ? string.Empty : value.ToString();
			}
		}

		#endregion

        #region IModifyAware Member

        bool IModifyAware.IsModified { get; set; }

        #endregion
        
        private void fillList()
		{
			// The list is rebuilt from scratch on every call. If the project has no layout, the
			// list stays empty. Duplicate entries are not filtered out.
			this.fontFamilyComboBox.Properties.Items.Clear();

			WebProject webProject = MainHost.Instance.WebProject;
			NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout = webProject.GetLayout();
			if (layout != null)
			{
				layout.Configuration.PresetFontNames.ForEach(font => this.fontFamilyComboBox.Properties.Items.Add(font.EnsureQuotes()));
				if (layout.Configuration.CanWebFonts)
				{
					WebProjectWebFontsHistoryController histController = new WebProjectWebFontsHistoryController(webProject.SettingsDynamic);
					IEnumerable<string> usedFonts = histController.GetUsedFontFamilies();
					if (usedFonts != null)
					{
						// History entries are added as stored, without EnsureQuotes, unlike the
						// preset names.
						usedFonts.ForEach(font => this.fontFamilyComboBox.Properties.Items.Add(font));
					}
					this.fontFamilyComboBox.Properties.Items.Add(MoreFonts);
				}
			}
		}

		public void Initialize(bool editorHasTextField)
		{
			this.fillList();
			// When this is false, the user can only pick from the list and cannot type.
			this.fontFamilyComboBox.Properties.TextEditStyle = editorHasTextField
				? DevExpress.XtraEditors.Controls.TextEditStyles.Standard
				: DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		}

		public void SetData(string family)
		{
			this.fontFamilyComboBox.Text = family ?? string.Empty;
			// A family that is not in the list is inserted at the top so that it still shows as an
			// entry.
			if (!this.fontFamilyComboBox.Properties.Items.Contains(this.fontFamilyComboBox.Text))
			{
				this.fontFamilyComboBox.Properties.Items.Insert(0, this.fontFamilyComboBox.Text);
			}
			((IModifyAware)this).IsModified = true;
        }

		public void GetData(out string family)
		{
			family = this.fontFamilyComboBox.Text.Trim();
		}

		private void fontFamilyComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (MoreFonts.Equals(this.fontFamilyComboBox.SelectedItem))
			{
				// The selection is cleared so the sentinel entry never remains as the chosen
				// value, even if the dialog is cancelled.
				this.fontFamilyComboBox.SelectedIndex = -1;
				using (WebFontsSelectForm form = new WebFontsSelectForm())
				{
					if (form.ShowDialog(this) == DialogResult.OK)
					{
						WebProject webProject = MainHost.Instance.WebProject;

						string newFamily = form.SelectedFont.GetFamilyPlusFallbacks(webProject);
						
						WebProjectWebFontsHistoryController histController = new WebProjectWebFontsHistoryController(webProject.SettingsDynamic);
						// The family is recorded before fillList runs, so the rebuilt list
						// includes it.
						histController.AddUsedFontFamily(newFamily, 10);

						this.fillList();
						// The text is set after fillList, because fillList clears the items.
						this.fontFamilyComboBox.Text = newFamily;
						this.PerformUpdateUI(null);
					}
				}
			}
		}
	}
}
