/*
 * Offers a font family from a combo box filled with the current layout's preset fonts and, if the
 * layout allows web fonts, the project's earlier used web fonts. The list is built only when
 * Initialize is called, not in the constructor. The last entry is a sentinel; choosing it opens
 * WebFontsSelectForm. The picked family, with its fallbacks, is stored in the project's web font
 * history, the list is rebuilt and the family becomes the text. SetData and GetData exchange the
 * family as plain text, while IGetSetValue returns it trimmed and quoted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using JetBrains.Annotations;
using MoreLinq;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Layout.Fonts.Selection;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Google;
using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscControls;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.FontFamilySelect
{
	public partial class FontFamilySelectControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
	{
		public FontFamilySelectControl()
		{
			InitializeComponent();
		}

		[CanBeNull]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize
		{
			get { return new Size(16384, 30); }
			set { base.MaximumSize = value; }
		}

		[CanBeNull]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize
		{
			get { return new Size(10, 30); }
			set { base.MinimumSize = value; }
		}

		// implementation of IGetSetValue

		[CanBeNull]
		object IGetSetValue.ControlValue
		{
			// Trims the text and runs it through EnsureQuotes, whereas GetData returns it trimmed
			// but unchanged.
			get { return fontFamilyComboBox.Text.Trim().EnsureQuotes(); }
			// A null value clears the text rather than leaving it null.
			set { fontFamilyComboBox.Text = (value != null ? value.ToString() : null) ?? string.Empty; }
		}

		bool IModifyAware.IsModified { get; set; }

		#region custom events

		public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
		public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

		private void notifyEditControlLiveValueChanged()
		{
			var ev = EditControlLiveValueChanged;
			ev?.Invoke(this, new EditControlValueChangedEventArgs());
		}

		private void notifyEditControlValueChanged()
		{
			var ev = EditControlValueChanged;
			ev?.Invoke(this, new EditControlValueChangedEventArgs());
		}

		#endregion

		private const string MoreFonts = "<Weitere Schriftarten>";

		private void fillList()
		{
			// Clearing here also drops any family that SetData inserted earlier.
			fontFamilyComboBox.Properties.Items.Clear();

			WebProject project = MainHost.Instance.Project;
			RuntimeBusinessLogic.Layouts.Core.Layout layout = project.GetLayout(false);
			// With no layout the list stays empty, with no sentinel entry, so the dialog cannot be
			// reached.
			if (layout == null) {
				return;
			}

			// Preset names go through EnsureQuotes, but history entries below are added exactly as
			// stored.
			layout.Configuration.PresetFontNames.ForEach(font => fontFamilyComboBox.Properties.Items.Add(font.EnsureQuotes()));

			// Without web font support the list holds only the presets, with neither history
			// entries nor the sentinel.
			if (!layout.Configuration.CanWebFonts) {
				return;
			}

			var webfontsHistory = new WebProjectWebFontsHistoryController(project.SettingsDynamic);
			IEnumerable<string> projectWebfontFamilies = webfontsHistory.GetUsedFontFamilies();
			if (projectWebfontFamilies != null) {
				projectWebfontFamilies.ForEach(font => fontFamilyComboBox.Properties.Items.Add(font));
			}

			// Added last, so the sentinel always ends the list, after every real family.
			fontFamilyComboBox.Properties.Items.Add(MoreFonts);
		}

		public void Initialize(bool editorHasTextField)
		{
			fillList();
			// True lets the user type any family; false allows picking from the list only.
			fontFamilyComboBox.Properties.TextEditStyle = editorHasTextField
				? TextEditStyles.Standard
				: TextEditStyles.HideTextEditor;
		}

		public void SetData([CanBeNull] string family)
		{
			fontFamilyComboBox.Text = family ?? string.Empty;
			// A family that is not in the list is inserted at the top so the combo box can show
			// it. Null becomes an empty string, which is also inserted at the top if the list
			// lacks it.
			if (!fontFamilyComboBox.Properties.Items.Contains(fontFamilyComboBox.Text)) {
				fontFamilyComboBox.Properties.Items.Insert(0, fontFamilyComboBox.Text);
			}

			((IModifyAware) this).IsModified = false;
		}

		public void GetData([CanBeNull] out string family)
		{
			// Reads the combo box text directly, so typed text that is in no list item is returned
			// too.
			family = fontFamilyComboBox.Text.Trim();
		}

		#region Events

		[UsedImplicitly]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void fontFamilyComboBox_SelectedIndexChanged([CanBeNull] object sender,
			[CanBeNull] EventArgs e)
		{
			// Every selection other than the sentinel is ignored here and raises no change event.
			if (!MoreFonts.Equals(fontFamilyComboBox.SelectedItem)) {
				return;
			}

			// weitere schriftarten
			//
			fontFamilyComboBox.SelectedIndex = -1;
			using (var dlg = new WebFontsSelectForm()) {
				dlg.Initialize(null );
				if (dlg.ShowDialog(this) != DialogResult.OK) {
					return;
				}

				WebProject project = MainHost.Instance.Project;
				// The stored value is the chosen family plus its fallbacks, as
				// GetFamilyPlusFallbacks builds them for this project.
				string family = dlg.SelectedFont.GetFamilyPlusFallbacks(project);

				// add to project webfonts history
				//
				var webfontsHistory = new WebProjectWebFontsHistoryController(project.SettingsDynamic);
				webfontsHistory.AddUsedFontFamily(family, 10);
				// Rebuilt after the history update so the new family appears above the sentinel
				// before it is set as the text.
				fillList();
				fontFamilyComboBox.Text = family;
				((IModifyAware) this).IsModified = true;
				PerformUpdateUI(null);
				notifyEditControlValueChanged();
			}
		}

		#endregion
	}
}
