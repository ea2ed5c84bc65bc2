/*
 * Lets the user pick an article through a modal dialog and shows the chosen article in a read-only
 * text edit. The selection is kept as a bare article ID in a private field. ArticleObjectID and
 * ControlValue hand it out in the type-tagged form built by WebHelper, and setting them strips the
 * tag before storing. Every change path ends in PerformUpdateUI, which leads to DoUpdateUI looking
 * the article up through the project's ArticleManager and choosing a "none", "invalid" or
 * "selected" label. Only a confirmed dialog raises the two value-changed events; setting the
 * property marks the control modified but raises neither event.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ArticleSelect
{
    /// <summary>
    /// UserControl zur Auswahl eines Artikels.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [Designer(typeof(MyButtonCustomerDesigner))]
    public class ArticleSelectUserControl :
        DevExpressXtraUserControlBase, IGetSetValue, IModifyAware
    {
        /// <summary>
        /// Uses the same default margin as MyTextEdit.
        /// </summary>
        protected override Padding DefaultMargin
        {
            get { return MyTextEdit.DefMargin; }
        }

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent creates the button and text edit and wires the Click,
        /// EditValueChanged and Load handlers, so all event-driven refreshing depends on it running
        /// here.
        /// </summary>
        public ArticleSelectUserControl()
        {
            // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Size MaximumSize
        {
            // The getter ignores the stored base value, so the control always reports 16384 x 30
            // even though InitializeComponent assigns 4096 x 30, which only reaches the base
            // property; the height is effectively fixed at 30.
            get { return new Size(16384, 30); }
            set { base.MaximumSize = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Size MinimumSize
        {
            // Likewise always reports 10 x 30, although 100 x 30 is assigned in
            // InitializeComponent.
            get { return new Size(10, 30); }
            set { base.MinimumSize = value; }
        }

        /// <summary>
        /// Holds the article ID without its type tag; null or empty means no article is selected.
        /// </summary>
        private string _articleItemObjectID;
        /// <summary>
        /// Turns true on the first set, so the first assignment refreshes the UI even when it
        /// equals the current value, for example null assigned over null.
        /// </summary>
        private bool _articleObjectIDSet;

        public string ArticleObjectID
        {
            // Returns the tagged ID from GetArticleObjectID(true), or null in design mode or when
            // nothing is selected.
            get { return DesignMode ? null : GetArticleObjectID(true); }
            set
            {
                if (!DesignModeHelper.IsDesignMode)
                {
                    string id;
                    // If the value carries an article tag, id receives the bare ID. If another
                    // type is detected and yields a non-empty id, the value names a non-article
                    // object and ZpMainException is thrown. Otherwise the value itself is taken as
                    // the bare ID.
                    if (WebHelper.DetectObjectType(value, out id) != ObjectType.Article)
                    {
                        if (!string.IsNullOrEmpty(id))
                            throw new ZpMainException();

                        id = value;
                    }
                    // auch, wenn die Werte identisch sind, die einmalige Ausführung nicht überspringen!
                    if (_articleItemObjectID != id || !_articleObjectIDSet)
                    {
                        _articleObjectIDSet = true;
                        _articleItemObjectID = id;
                        PerformUpdateUI();
                    }
                    // Set on every non-design assignment, even when the ID did not change and no
                    // refresh ran.
                    IsModified = true;
                }
            }
        }

        /// <summary>
        /// Resolves the stored ID through the article manager on every access, with no caching. An
        /// empty ID short-circuits to null without a lookup. An ID the manager cannot resolve is
        /// shown by DoUpdateUI as an invalid selection.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private WebArticle SelectedArticle
        {
            get
            {
                if (DesignModeHelper.IsDesignMode)
                {
                    return null;
                }
                else
                {
                    return string.IsNullOrEmpty(_articleItemObjectID)
                        ? null
                        : MainHost.Instance.Project.ArticleManager.GetArticleByObjectID(_articleItemObjectID);
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object ControlValue
        {
            // Both directions go through ArticleObjectID, so a value set here is converted to a
            // string by ConvertHelper and then passes the same type check, including the
            // exception.
            get { return ArticleObjectID; }
            set { ArticleObjectID = ConvertHelper.ToString(value); }
        }

        public bool IsModified { get; set; }

        #region Eventhandling

        /// <summary>
        /// Löst dieses Event aus, wenn der Wert geändert wird und der Dialog geschlossen wird.
        /// </summary>
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;

        /// <summary>
        /// Löst dieses Event schon aus, während der Wert geändert wird.
        /// </summary>
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed between the
        /// check and the call cannot cause a null invocation.
        /// </summary>
        private void notifyEditControlLiveValueChanged()
        {
            EventHandler<EditControlValueChangedEventArgs> eh = EditControlLiveValueChanged;

            if (eh != null)
                eh(this, new EditControlValueChangedEventArgs());
        }

        private void notifyEditControlValueChanged()
        {
            EventHandler<EditControlValueChangedEventArgs> eh = EditControlValueChanged;

            if (eh != null)
                eh(this, new EditControlValueChangedEventArgs());
        }

        #endregion

        /// <summary>
        /// Usercontrol neu labeln.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Leaves the display untouched in design mode, while the host is exiting, or when
            // UuiController declines this update.
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    WebArticle article = SelectedArticle;

                    // With no ID the box is disabled and shows NoArticleSelected in the default
                    // color. With an ID that does not resolve, it is disabled and shows
                    // InvalidArticleSelected in red.
                    if (EmptyHelper.IsNullOrEmpty(article))
                    {
                        nameTextBox.Enabled = false;
                        if (string.IsNullOrEmpty(_articleItemObjectID))
                        {
                            nameTextBox.Text = Properties.Resources.NoArticleSelected;
                            nameTextBox.ForeColor = System.Drawing.Color.Empty;
                        }
                        else
                        {
                            nameTextBox.Text = Properties.Resources.InvalidArticleSelected;
                            nameTextBox.ForeColor = System.Drawing.Color.Red;
                        }
                    }
                    else
                    {
                        nameTextBox.Enabled = true;
                        WebPage page = article.Page;

                        string label;
                        // Example: article "Intro" on page "intro" matches case-insensitively, so
                        // only the page name is shown; article "Intro" on page "Home" gives
                        // ArticleSelected with "Intro" and "Home". A null page yields a null name,
                        // which string.Format renders as empty.
                        if (string.IsNullOrEmpty(article.Name)
                            || article.Name.EqualsNoCase(page?.Name))
                        {
                            label = string.Format(Properties.Resources.ArticleSelectedSimple, page?.Name);
                        }
                        else
                        {
                            label = string.Format(Properties.Resources.ArticleSelected, article.Name, page?.Name);
                        }
                        nameTextBox.Text = label;
                        nameTextBox.ForeColor = System.Drawing.Color.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// With full set to true the type tag is added via BuildObjectIDString; otherwise the bare
        /// ID is returned. An empty ID gives null either way.
        /// </summary>
        private string GetArticleObjectID(bool full)
        {
            if (string.IsNullOrEmpty(_articleItemObjectID))
            {
                return null;
            }
            else
            {
                return full
                    ? WebHelper.BuildObjectIDString(_articleItemObjectID, ObjectType.Article)
                    : _articleItemObjectID;
            }
        }

        /// <summary>
        /// Ensures an initial label is shown even if ArticleObjectID is never assigned.
        /// </summary>
        private void ArticleSelectUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // UI aktualisieren
                PerformUpdateUI();
            }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            ArticleSelectForm form = new ArticleSelectForm();
            // Passes the stored ID through ExtractObjectIDString for the Article type before the
            // dialog receives it.
            form.ArticleObjectID = WebHelper.ExtractObjectIDString(_articleItemObjectID, ObjectType.Article);

            using (form)
            {
                // Cancelling leaves everything unchanged. On OK the display is refreshed first,
                // then the final and the live change events fire, in that order.
                if (DialogResult.OK == form.ShowDialog(this))
                {
                    // Writes the field directly, not through ArticleObjectID, so the setter's type
                    // check and the _articleObjectIDSet flag are not involved.
                    _articleItemObjectID = form.ArticleObjectID;
                    IsModified = true;
                    PerformUpdateUI();
                    notifyEditControlValueChanged();
                    notifyEditControlLiveValueChanged();
                }
            }
        }

        /// <summary>
        /// Any change to the text edit's value, including the Text assignments made in DoUpdateUI,
        /// requests another display update.
        /// </summary>
        private void nameTextBox_EditValueChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls are released by the
            // base class through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArticleSelectUserControl));
            this.buttonSelect = new MySimpleButton();
            this.nameTextBox = new MyTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSelect
            // 
            resources.ApplyResources(this.buttonSelect, "buttonSelect");
            this.buttonSelect.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelect.Appearance.Font")));
            this.buttonSelect.Appearance.Options.UseFont = true;
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.WantDrawFocusRectangle = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("nameTextBox.Properties.Appearance.Font")));
            this.nameTextBox.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("nameTextBox.Properties.Appearance.ForeColor")));
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.nameTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("nameTextBox.Properties.AutoHeight")));
            this.nameTextBox.Properties.NullValuePrompt = resources.GetString("nameTextBox.Properties.NullValuePrompt");
            this.nameTextBox.Properties.ReadOnly = true;
            this.nameTextBox.EditValueChanged += new System.EventHandler(this.nameTextBox_EditValueChanged);
            // 
            // ArticleSelectUserControl
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ArticleSelectUserControl.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ArticleSelectUserControl.Appearance.Font")));
            this.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("ArticleSelectUserControl.Appearance.ForeColor")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.nameTextBox);
            this.MaximumSize = new System.Drawing.Size(4096, 30);
            this.MinimumSize = new System.Drawing.Size(100, 30);
            this.Name = "ArticleSelectUserControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.ArticleSelectUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The button opens ArticleSelectForm; the read-only text edit only displays the label
        /// chosen in DoUpdateUI.
        /// </summary>
        private MySimpleButton buttonSelect;
        private MyTextEdit nameTextBox;

        #endregion
    }
}
