using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.ContentOperations.Page.EditVarious
{
    /// <summary>
    /// The small dialogs the preview opens for one element of the page frame (search field,
    /// breadcrumb, footer link): one check box for whether the element is shown, a link to the
    /// full website settings, OK and Cancel. The value is one of the project's global attributes.
    /// </summary>
    public abstract class PageEditVariousFormBase : Form
    {
        private readonly CheckBox _visibleCheckBox;
        private readonly LinkLabel _settingsLinkLabel;
        private bool _initialValue;

        protected PageEditVariousFormBase(string title, string checkBoxText)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 130);

            _visibleCheckBox = new CheckBox { Text = checkBoxText, Location = new Point(16, 16), AutoSize = true };
            _settingsLinkLabel = new LinkLabel { Text = "Weitere Einstellungen…", Location = new Point(16, 50), AutoSize = true };
            _settingsLinkLabel.LinkClicked += (_, _) =>
            {
                WantSettings = true;
                DialogResult = DialogResult.OK;
            };

            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(196, 92), Size = new Size(84, 26) };
            var cancelButton = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(286, 92), Size = new Size(84, 26) };
            okButton.Click += (_, _) => storeValue();
            AcceptButton = okButton;
            CancelButton = cancelButton;

            Controls.AddRange(new Control[] { _visibleCheckBox, _settingsLinkLabel, okButton, cancelButton });
        }

        /// <summary>Whether the user asked for the full settings.</summary>
        public bool WantSettings { get; private set; }

        /// <summary>Whether the value was changed, so that the pages must be built again.</summary>
        public bool NeedsRebuild { get; private set; }

        protected WebPage Page { get; private set; }

        /// <summary>The check box cannot be changed (the licence decides the value).</summary>
        protected bool IsLocked
        {
            set => _visibleCheckBox.Enabled = !value;
        }

        public void Initialize(WebPage page)
        {
            Page = page;
            _initialValue = _visibleCheckBox.Checked = ReadValue();
        }

        protected abstract bool ReadValue();

        protected abstract void WriteValue(bool value);

        /// <summary>The global attribute as a flag; shown when it is not set.</summary>
        protected static bool ReadGlobalFlag(string name)
        {
            var text = MainHost.Instance.Project.AttributeManager.GetGlobalAttribute(name, @"true", true, true);
            return !bool.TryParse(text, out var value) || value;
        }

        protected static void WriteGlobalFlag(string name, bool value)
        {
            MainHost.Instance.Project.AttributeManager.SetGlobalAttributeIfModified(
                name, value.ToString(CultureInfo.InvariantCulture).ToLowerInvariant());
        }

        private void storeValue()
        {
            if (_visibleCheckBox.Checked != _initialValue)
            {
                WriteValue(_visibleCheckBox.Checked);
                NeedsRebuild = true;
            }
        }
    }

    /// <summary>Whether the search field of the layout is shown (global attribute "search_field_visible").</summary>
    public sealed class SearchFieldEditForm : PageEditVariousFormBase
    {
        public SearchFieldEditForm()
            : base("Suchfeld", "Suchfeld anzeigen")
        {
        }

        protected override bool ReadValue() => ReadGlobalFlag("search_field_visible");

        protected override void WriteValue(bool value) => WriteGlobalFlag("search_field_visible", value);
    }

    /// <summary>Whether the breadcrumb trail of the layout is shown (global attribute "show_breadcrumb").</summary>
    public sealed class BreadCrumbEditForm : PageEditVariousFormBase
    {
        public BreadCrumbEditForm()
            : base("Navigationspfad", "Navigationspfad anzeigen")
        {
        }

        protected override bool ReadValue() => ReadGlobalFlag("show_breadcrumb");

        protected override void WriteValue(bool value) => WriteGlobalFlag("show_breadcrumb", value);
    }

    /// <summary>
    /// Whether the footer link to the program's maker is shown; the cheapest licence always shows it
    /// (the check box is then locked, as in the website settings).
    /// </summary>
    public sealed class FreewareLinkEditForm : PageEditVariousFormBase
    {
        public FreewareLinkEditForm()
            : base("Fußzeilen-Link", "Link in der Fußzeile anzeigen")
        {
        }

        protected override bool ReadValue()
        {
            if (LicensingV16.LicenseManager.Instance.CurrentVersion.VersionType == LicensingV16.VersionTypes.Billigst)
            {
                IsLocked = true;
                return true;
            }

            return MainHost.Instance.Project.SettingsGeneral.NorvoFenFooterLinkVisible;
        }

        protected override void WriteValue(bool value)
        {
            var settings = MainHost.Instance.Project.SettingsGeneral;
            settings.NorvoFenFooterLinkVisible = value;
            settings.Store();
        }
    }
}
