/*
 * About dialog of the current generation, joined from the older UI/Tools/AboutForm (which stays out):
 * shows the application title with the license edition name, the version and the build date. Three
 * links: one runs the "About" online command, one shows the fixed credits text, one the support
 * information; both texts open in a modal TextBoxForm titled with the link's caption. The close button
 * is both accept and cancel button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Configuration;

namespace NorvoFen.Main.Tools.About
{
    public class AboutForm : DevExpressXtraFormBase
    {
        private readonly MyLabelControl titleLabel = new MyLabelControl();
        private readonly MyLabelControl versionLabel = new MyLabelControl();
        private readonly MyHyperLinkEdit onlineLink = new MyHyperLinkEdit();
        private readonly MyHyperLinkEdit creditsLink = new MyHyperLinkEdit();
        private readonly MyHyperLinkEdit supportLink = new MyHyperLinkEdit();
        private readonly MySimpleButton buttonClose = new MySimpleButton();

        /// <summary>
        /// The caption and the labels hold the placeholders {ApplicationTitle}, {VersionNo} and
        /// {BuildDate}; aboutForm_Load replaces them with real values.
        /// </summary>
        public AboutForm()
        {
            Text = "Über {ApplicationTitle}";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 230);

            titleLabel.Text = "{ApplicationTitle}";
            titleLabel.Location = new Point(20, 20);
            versionLabel.Text = "Version {VersionNo} vom {BuildDate}";
            versionLabel.Location = new Point(20, 50);
            onlineLink.Text = "Website besuchen";
            onlineLink.Location = new Point(20, 90);
            creditsLink.Text = "Bildnachweise";
            creditsLink.Location = new Point(20, 115);
            supportLink.Text = "Support-Informationen";
            supportLink.Location = new Point(20, 140);
            buttonClose.Text = "Schließen";
            // The close button ends the dialog with Cancel, so Enter and Esc both return Cancel as
            // well.
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Location = new Point(320, 190);
            buttonClose.Size = new Size(90, 26);

            // All three links route through OpenLink handlers that mark the event handled, so the
            // link text itself is never opened as a target.
            onlineLink.OpenLink += onlineLink_OpenLink;
            creditsLink.OpenLink += creditsLink_OpenLink;
            supportLink.OpenLink += supportLink_OpenLink;

            Controls.AddRange(new Control[] { titleLabel, versionLabel, onlineLink, creditsLink, supportLink, buttonClose });
            AcceptButton = buttonClose;
            CancelButton = buttonClose;
            Load += aboutForm_Load;
        }

        private void aboutForm_Load(object sender, EventArgs e)
        {
            // Centred over the owner once the form loads.
            CenterToParent();

            // Each placeholder is replaced once per Load; if the replaced text is loaded again,
            // nothing is left to replace.
            Text = Text.Replace("{ApplicationTitle}", RuntimeBaseConfiguration.ApplicationTitle);
            // The title and the edition name are joined with a space, and Trim removes the
            // trailing space when the edition is null or empty: "Title " becomes "Title".
            titleLabel.Text = titleLabel.Text.Replace("{ApplicationTitle}",
                string.Format("{0} {1}", RuntimeBaseConfiguration.ApplicationTitle, LicenseManager.Instance?.CurrentVersionName)).Trim();
            versionLabel.Text = versionLabel.Text
                .Replace("{VersionNo}", ProducerAssemblyInformation.ApplicationBuildVersion.ToString(3))
                .Replace("{BuildDate}", ProducerAssemblyInformation.ApplicationBuildDate.ToString("g"));

            // The title gets a bold copy of the form's own font.
            titleLabel.Font = new Font(Font, FontStyle.Bold);
        }

        private void onlineLink_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marking the event handled stops the hyperlink editor's own opening of the link text;
            // instead, the "About" online command runs.
            e.Handled = true;
            MainHost.Current.ExecuteOnlineCommand("About");
        }

        private void creditsLink_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            // A fixed list with one credit per line, lines separated by CRLF.
            string text =
                "Yahoo! UI Library: YUI Compressor for .Net: © 2008-2011 Sam Porter\r\n" +
                "Listening music © Lena Marsh #11752101 / fotolia.de\r\n" +
                "Monotone legal concept © Northfield Studio #690093 / fotolia.de\r\n" +
                "compass on blueprint © ridgeview #723651 / fotolia.de\r\n" +
                "Business people in a business meeting away from the office © brightlane #25516088 / fotolia.de\r\n" +
                "Woman pushing trolley along supermarket aisle © Harbor Pictures #7432111 / fotolia.de\r\n" +
                "buffet © tomas vell #9971997 / fotolia.de\r\n" +
                "apple, flowers and measurement tape © Clara Dunmore #1215189 / fotolia.de\r\n" +
                "Gestaltungswerkzeuge © Greta Holm #7112317 / fotolia.de\r\n" +
                "Jara © Ines Farrow / photos.example\r\n" +
                "Some icons by Kenji Morita / icons.example\r\n" +
                "Protect Your House © Piotr Lasek #14387865 / fotolia.de\r\n" +
                "Werkstatt Auto Mechaniker 003 © Rolf Brenner #15988693 / fotolia.de\r\n" +
                "Vintage leather schoolbag, close-up, isolated © Dewline #3720051 / fotolia.de\r\n" +
                "Veterinay taking care of a dog © Tarn #18853822 / fotolia.de\r\n" +
                "kicking the ball © velmont #12821840 / fotolia.de\r\n" +
                "hilfe © lumenis #1657835 / fotolia.de\r\n" +
                "Reisen: Leuchtturm auf Sylt © KR Bildwerk #22787784 / fotolia.de\r\n" +
                "Information: Tastatur auf Zeitung © M.arcus #20039507 / fotolia.de\r\n" +
                "Textdesign: Newspapers © Paul Verhoef #6537152 / fotolia.de\r\n" +
                "Famr-Fresh Web Icons / www.fatcow.com/free-icons";
            // The modal box takes the link's caption as its title and is disposed when it closes.
            using (var form = new TextBoxForm(text, creditsLink.Text))
            {
                form.ShowDialog(this);
            }
        }

        private void supportLink_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            // The support text is gathered fresh on every click, not kept between openings.
            var text = new SupportInformationCollector(MainHost.Current).GetText();
            using (var form = new TextBoxForm(text, supportLink.Text))
            {
                form.ShowDialog(this);
            }
        }
    }
}
