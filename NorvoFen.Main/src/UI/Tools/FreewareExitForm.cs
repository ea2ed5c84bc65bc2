/*
 * Shows a modal prompt when the user leaves the free edition, offering a purchase link, a
 * recommend dialog and a newsletter sign-up. The static CheckShow decides whether to show it and
 * records the time in persisted settings. While it is open, the subscribe button is enabled only
 * while the trimmed text is a valid e-mail address, and it becomes the Enter key default only
 * then.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Tools;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.LicensingV11;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;

namespace NorvoFen.Main.UI.Tools
{
  /// <summary>
  /// Each instance is created, shown and disposed inside CheckShow. The subscribe button's state is
  /// recomputed through the base form's PerformUpdateUI, which ends in the DoUpdateUI override
  /// below.
  /// </summary>
  public class FreewareExitForm : SolsaRel.General.Base.DevExpressXtraFormBase
	{
    #region Designer
    private IContainer components;
    private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label3;
    private SolsaRel.Skinning.CustomHyperLinkEdit.MyBoldColoredHyperLinkEdit linkLabel1;
    private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit linkLabel2;
    private SolsaRel.Skinning.CustomButton.MySimpleButton buttonSubscribe;
    private SolsaRel.Skinning.CustomTextEdit.MyTextEdit emailAddressTextBox;
    private SolsaRel.Skinning.CustomPanel.MyPanelControl panelControl1;
    private Panel panel2;
    private Panel panel1;
    private SolsaRel.Skinning.CustomLabelEdit.MyLabelBoldControl labelControl2;
    private SolsaRel.Skinning.CustomLabelEdit.MyLargeLabelBoldControl labelControl1;
    private PictureBox pictureBox1;
    private PictureBox pictureBox2;

    /// <summary>
    /// The designer container is released only on an explicit dispose, and the base form always
    /// gets the call.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls from the form's resources and wires the handlers: OpenLink on both
    /// links, TextChanged and Enter on the address box, Click on the subscribe button and Load on
    /// the form.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FreewareExitForm));
      label3 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
      linkLabel1 = new SolsaRel.Skinning.CustomHyperLinkEdit.MyBoldColoredHyperLinkEdit();
      linkLabel2 = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
      emailAddressTextBox = new SolsaRel.Skinning.CustomTextEdit.MyTextEdit();
      buttonSubscribe = new SolsaRel.Skinning.CustomButton.MySimpleButton();
      panelControl1 = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
      pictureBox2 = new PictureBox();
      pictureBox1 = new PictureBox();
      panel2 = new Panel();
      panel1 = new Panel();
      labelControl2 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelBoldControl();
      labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLargeLabelBoldControl();
      ((ISupportInitialize)(linkLabel1.Properties)).BeginInit();
      ((ISupportInitialize)(linkLabel2.Properties)).BeginInit();
      ((ISupportInitialize)(emailAddressTextBox.Properties)).BeginInit();
      ((ISupportInitialize)(panelControl1)).BeginInit();
      panelControl1.SuspendLayout();
      ((ISupportInitialize)(pictureBox2)).BeginInit();
      ((ISupportInitialize)(pictureBox1)).BeginInit();
      SuspendLayout();
      // 
      // label3
      // 
      resources.ApplyResources(label3, "label3");
      label3.Appearance.Font = ((Font)(resources.GetObject("label3.Appearance.Font")));
      label3.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      label3.Appearance.TextOptions.VAlignment = VertAlignment.Top;
      label3.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
      label3.Name = "label3";
      // 
      // linkLabel1
      // 
      linkLabel1.AllowAutoWidth = true;
      resources.ApplyResources(linkLabel1, "linkLabel1");
      linkLabel1.CausesValidation = false;
      linkLabel1.Name = "linkLabel1";
      linkLabel1.Properties.AllowFocused = false;
      linkLabel1.Properties.Appearance.BackColor = ((Color)(resources.GetObject("linkLabel1.Properties.Appearance.BackColor")));
      linkLabel1.Properties.Appearance.Font = ((Font)(resources.GetObject("linkLabel1.Properties.Appearance.Font")));
      linkLabel1.Properties.Appearance.ForeColor = ((Color)(resources.GetObject("linkLabel1.Properties.Appearance.ForeColor")));
      linkLabel1.Properties.Appearance.Options.UseBackColor = true;
      linkLabel1.Properties.Appearance.Options.UseFont = true;
      linkLabel1.Properties.Appearance.Options.UseForeColor = true;
      linkLabel1.Properties.Appearance.Options.UseTextOptions = true;
      linkLabel1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      linkLabel1.Properties.BorderStyle = BorderStyles.NoBorder;
      linkLabel1.Properties.ReadOnly = true;
      linkLabel1.OpenLink += new OpenLinkEventHandler(linkLabel1_LinkClicked);
      // 
      // linkLabel2
      // 
      linkLabel2.AllowAutoWidth = true;
      resources.ApplyResources(linkLabel2, "linkLabel2");
      linkLabel2.CausesValidation = false;
      linkLabel2.Name = "linkLabel2";
      linkLabel2.Properties.AllowFocused = false;
      linkLabel2.Properties.Appearance.BackColor = ((Color)(resources.GetObject("linkLabel2.Properties.Appearance.BackColor")));
      linkLabel2.Properties.Appearance.Font = ((Font)(resources.GetObject("linkLabel2.Properties.Appearance.Font")));
      linkLabel2.Properties.Appearance.ForeColor = ((Color)(resources.GetObject("linkLabel2.Properties.Appearance.ForeColor")));
      linkLabel2.Properties.Appearance.Options.UseBackColor = true;
      linkLabel2.Properties.Appearance.Options.UseFont = true;
      linkLabel2.Properties.Appearance.Options.UseForeColor = true;
      linkLabel2.Properties.Appearance.Options.UseTextOptions = true;
      linkLabel2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      linkLabel2.Properties.BorderStyle = BorderStyles.NoBorder;
      linkLabel2.Properties.ReadOnly = true;
      linkLabel2.OpenLink += new OpenLinkEventHandler(linkLabel2_LinkClicked);
      // 
      // emailAddressTextBox
      // 
      resources.ApplyResources(emailAddressTextBox, "emailAddressTextBox");
      emailAddressTextBox.Bold = false;
      emailAddressTextBox.Name = "emailAddressTextBox";
      emailAddressTextBox.Properties.Appearance.Font = ((Font)(resources.GetObject("emailAddressTextBox.Properties.Appearance.Font")));
      emailAddressTextBox.Properties.Appearance.Options.UseFont = true;
      emailAddressTextBox.Properties.NullValuePrompt = resources.GetString("emailAddressTextBox.Properties.NullValuePrompt");
      emailAddressTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("emailAddressTextBox.Properties.NullValuePromptShowForEmptyValue")));
      emailAddressTextBox.TextChanged += new EventHandler(textBox1_TextChanged);
      emailAddressTextBox.Enter += new EventHandler(emailAddressTextBox_Enter);
      // 
      // buttonSubscribe
      // 
      resources.ApplyResources(buttonSubscribe, "buttonSubscribe");
      buttonSubscribe.Appearance.Font = ((Font)(resources.GetObject("buttonSubscribe.Appearance.Font")));
      buttonSubscribe.Appearance.Options.UseFont = true;
      buttonSubscribe.Name = "buttonSubscribe";
      buttonSubscribe.WantDrawFocusRectangle = true;
      buttonSubscribe.Click += new EventHandler(buttonSubscribe_Click);
      // 
      // panelControl1
      // 
      panelControl1.Appearance.BackColor = ((Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
      panelControl1.Appearance.Options.UseBackColor = true;
      panelControl1.BorderStyle = BorderStyles.NoBorder;
      panelControl1.Controls.Add(pictureBox2);
      panelControl1.Controls.Add(pictureBox1);
      panelControl1.Controls.Add(panel2);
      panelControl1.Controls.Add(panel1);
      panelControl1.Controls.Add(labelControl2);
      panelControl1.Controls.Add(labelControl1);
      panelControl1.Controls.Add(label3);
      panelControl1.Controls.Add(linkLabel1);
      panelControl1.Controls.Add(emailAddressTextBox);
      panelControl1.Controls.Add(buttonSubscribe);
      panelControl1.Controls.Add(linkLabel2);
      resources.ApplyResources(panelControl1, "panelControl1");
      panelControl1.Name = "panelControl1";
      // 
      // pictureBox2
      // 
      resources.ApplyResources(pictureBox2, "pictureBox2");
      pictureBox2.Name = "pictureBox2";
      pictureBox2.TabStop = false;
      // 
      // pictureBox1
      // 
      resources.ApplyResources(pictureBox1, "pictureBox1");
      pictureBox1.Name = "pictureBox1";
      pictureBox1.TabStop = false;
      // 
      // panel2
      // 
      resources.ApplyResources(panel2, "panel2");
      panel2.BackColor = Color.Gainsboro;
      panel2.Name = "panel2";
      // 
      // panel1
      // 
      resources.ApplyResources(panel1, "panel1");
      panel1.BackColor = Color.Gainsboro;
      panel1.Name = "panel1";
      // 
      // labelControl2
      // 
      resources.ApplyResources(labelControl2, "labelControl2");
      labelControl2.Appearance.Font = ((Font)(resources.GetObject("labelControl2.Appearance.Font")));
      labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      labelControl2.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
      labelControl2.Name = "labelControl2";
      // 
      // labelControl1
      // 
      resources.ApplyResources(labelControl1, "labelControl1");
      labelControl1.Appearance.Font = ((Font)(resources.GetObject("labelControl1.Appearance.Font")));
      labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
      labelControl1.Name = "labelControl1";
      // 
      // FreewareExitForm
      // 
      Appearance.BackColor = ((Color)(resources.GetObject("FreewareExitForm.Appearance.BackColor")));
      Appearance.Font = ((Font)(resources.GetObject("FreewareExitForm.Appearance.Font")));
      Appearance.Options.UseBackColor = true;
      Appearance.Options.UseFont = true;
      AutoScaleMode = AutoScaleMode.None;
      BackgroundImageLayoutStore = ImageLayout.None;
      BackgroundImageStore = ((Image)(resources.GetObject("$this.BackgroundImageStore")));
      resources.ApplyResources(this, "$this");
      Controls.Add(panelControl1);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "FreewareExitForm";
      ShowInTaskbar = false;
      Load += new EventHandler(FreewareExitForm_Load);
      ((ISupportInitialize)(linkLabel1.Properties)).EndInit();
      ((ISupportInitialize)(linkLabel2.Properties)).EndInit();
      ((ISupportInitialize)(emailAddressTextBox.Properties)).EndInit();
      ((ISupportInitialize)(panelControl1)).EndInit();
      panelControl1.ResumeLayout(false);
      panelControl1.PerformLayout();
      ((ISupportInitialize)(pictureBox2)).EndInit();
      ((ISupportInitialize)(pictureBox1)).EndInit();
      ResumeLayout(false);
    }
    #endregion

    #region DesignerCode.CheckShow
    /// <summary>
    /// Shows only when the app is not being forced to exit, the GUI is not non-blocking, and either
    /// the license is freeware or the freewareExitForm.forceShow app setting is true; forceShow
    /// also skips the once-a-day check below.
    /// </summary>
    public static void CheckShow(IWin32Window owner)
    {
      // The three checks nest, so a forced exit or a non-blocking GUI suppresses the dialog even
      // when forceShow is set.
      if (!Code.AppHost.MainHost.Current.ForcedApplicationExit)
      {
        if (!Code.AppHost.MainHost.Current.IsNonblockingGui)
        {
          if (Code.AppHost.MainHost.Current.LicenseManager.CurrentVersion.VersionType == VersionTypes.Freeware ||
            ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["freewareExitForm.forceShow"]))
          {
            DateTime lastShown = ConvertHelper.ToDateTime(PersistanceHelper.RestoreValue("FreewareExitForm.LastShown"));
            // For example, last shown Monday 10:00 and now Tuesday 09:00 give a cutoff of Monday
            // 09:00, so the form stays hidden until Tuesday 10:00.
            if (lastShown <= DateTime.Now.AddDays(-1) || ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["freewareExitForm.forceShow"]))
            {
              // The time is saved before the dialog opens, so the showing counts however the
              // dialog ends.
              PersistanceHelper.SaveValue("FreewareExitForm.LastShown", DateTime.Now);
              // The using block disposes the form after ShowDialog returns, whichever way the
              // dialog was closed.
              using (FreewareExitForm frm = new FreewareExitForm())
              {
                // A null owner shows the dialog without a parent window.
                if (owner == null)
                {
                  frm.ShowDialog();
                }
                else
                {
                  frm.ShowDialog(owner);
                }
              }
            }
          }
        }
      }
    }
    #endregion

    #region DesignerCode.Ctor
    /// <summary>
    /// The designer values are applied first, so the two settings after InitializeComponent
    /// override them.
    /// </summary>
    public FreewareExitForm()
    {
      InitializeComponent();

      BackgroundImageLayout = ImageLayout.None;

      // Overrides the designer's ShowInTaskbar = false, so the dialog gets a taskbar entry.
      ShowInTaskbar = true;
    }
    #endregion

    #region DesignerCode.UseSharedIcon
    /// <summary>
    /// Answers false for every instance of this form.
    /// </summary>
    protected override bool UseSharedIcon
    {
      get { return false; }
    }
    #endregion

    #region DesignerCode.linkLabel1_LinkClicked
    private void linkLabel1_LinkClicked(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs openLinkEventArgs)
    {
      // Only the command name is passed, and what it opens is left to the host.
      Code.AppHost.MainHost.Current.ExecuteOnlineCommand("DesktopBuyFromFreewareVersion");
    }
    #endregion

    #region Event FreewareExitForm_Load
    private void FreewareExitForm_Load(object sender, EventArgs e)
    {
      // The form is centred on the screen, not over the owner window given to ShowDialog.
      CenterToScreen();
      // Sets the subscribe button's state for the initial text before any TextChanged has fired.
      PerformUpdateUI(null);
    }
    #endregion

    #region Event linkLabel2_LinkClicked
    private void linkLabel2_LinkClicked(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs openLinkEventArgs)
    {
      // The recommend dialog is modal over this form and is disposed when it closes.
      using (RecommendForm frm = new RecommendForm())
      {
        frm.ShowDialog(this);
      }
    }
    #endregion

    #region Event textBox1_TextChanged
    private void textBox1_TextChanged(object sender, EventArgs e)
    {
      // This must run before the AcceptButton line below, which reads the Enabled value that this
      // call sets.
      PerformUpdateUI(null);

      // Enabled here is the value DoUpdateUI sets, so Enter submits only a valid address and
      // otherwise has no default button.
      AcceptButton = buttonSubscribe.Enabled ? buttonSubscribe : null;
    }
    #endregion

    #region Event buttonSubscribe_Click
    private void buttonSubscribe_Click(object sender, EventArgs e)
    {
      // The address is trimmed the same way DoUpdateUI validated it, and the current UI language
      // is sent with it.
      try
      {
        WebServiceManager.Current.MiscHelperWS.SubscribeToNewsletter2(emailAddressTextBox.Text.Trim(), Code.AppHost.MainHost.Current.UsedUILanguage2);
      }
      catch (Exception ex)
      {
        // A failed call shows the exception message and returns, so no thank-you message appears
        // and AcceptButton keeps its value.
        Code.AppHost.MainHost.Current.MessageBoxShow(this, ex.Message,
          RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      Code.AppHost.MainHost.Current.MessageBoxShow(this, Resources.SR_FreewarePleaseBeFairForm_buttonSubscribeClick_NewsletterThankYou,
        RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

      // Clearing AcceptButton stops a second Enter from subscribing again, though the button
      // itself stays enabled.
      AcceptButton = null;
    }
    #endregion

    #region		DoUpdateUI
    /// <summary>
    /// Nothing happens in the designer, during application exit or when the UuiController declines
    /// this update. Only after those checks does the base update run and the button state get set.
    /// </summary>
    public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
    {
      if (!DesignMode)
      {
        if (!Code.AppHost.MainHost.Current.IsExiting)
        {
          if (UuiController.ShouldProcess(information))
          {
            base.DoUpdateUI(information);

            // The empty check short-circuits, so StringHelper.IsValidEMailAddress never gets a
            // blank string, and surrounding spaces are removed before both checks.
            buttonSubscribe.Enabled = !string.IsNullOrEmpty(emailAddressTextBox.Text.Trim()) &&
              StringHelper.IsValidEMailAddress(emailAddressTextBox.Text.Trim());
          }
        }
      }
    }
		#endregion


    #region Event emailAddressTextBox_Enter
    private void emailAddressTextBox_Enter(object sender, EventArgs e)
    {
      // Clears the field only when it holds exactly the prompt text from resources, compared
      // case-insensitively, so an address the user typed is kept.
      if (string.Compare(emailAddressTextBox.Text, Resources.FreewareExitForm_emailAddressTextBox_Enter_E_mail, StringComparison.OrdinalIgnoreCase) == 0)
      {
        // Setting Text raises TextChanged, which reruns the update and leaves the button disabled
        // for the now empty field.
        emailAddressTextBox.Text = string.Empty;
      }
    }
    #endregion
  }
}
