/*
 * Holds one article reference as a bare object ID in _articleItemObjectID and hands it back
 * wrapped as an article object-ID string. Every change goes through PerformUpdateUI, whose
 * DoUpdateUI looks the ID up in the project's ArticleManager and writes a caption into the
 * read-only text box. A change can come from ArticleObjectID or ControlValue, from
 * ArticleSelectForm, or from an edit in the box. The caption shows the article and its page, a
 * "none" notice, or a red "invalid" notice. In design mode the value is always null and no lookup
 * happens.
 */
using System; using System.ComponentModel; using System.Drawing; using System.Windows.Forms; using System.Xml; using DevExpress.Utils; using ZetaLongPaths; using EltaTor.Common; using EltaTor.WinForms.Common; using EltaTor.XmlStorage; using NorvoFen.CommonInterfaces.Construction; using NorvoFen.CommonInterfaces.XmlStorage; using NorvoFen.Main.AppHost; using NorvoFen.Main.App; using NorvoFen.Main.Construction; using NorvoFen.RuntimeBase.Configuration.Folders; using NorvoFen.RuntimeBase.Model; using NorvoFen.RuntimeBusinessLogic.Data; using NorvoFen.RuntimeBusinessLogic.Storage; using NorvoFen.RuntimeBusinessLogic.Webbing.Misc; using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core; using NorvoFen.RuntimeBusinessLogic.Webbing.Pages; using NorvoFen.RuntimeGui.MiscControls; using SolsaRel.BasicControls; using SolsaRel.General.UIUpdating; using SolsaRel.Skinning.CustomTextEdit; using SolsaRel.Skinning.CustomTextEdit.Normal; using SolsaRel.Skinning.CustomUserControl; namespace NorvoFen.Main.Articles.ArticleDataInputs.ArticleSelect {
	/// <summary>
	/// Zusammenfassung für ArticleSelectUserControl.
	/// </summary>
	[Designer(typeof(MyButtonCustomerDesigner))]
	public class ArticleSelectUserControl : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware {
		#region Fields (5)

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonSelect;
		private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit nameTextBox;
		/// <summary>
		/// Bare article ID without the type wrapping; null or empty means no article is chosen.
		/// </summary>
		private string _articleItemObjectID;
		/// <summary>
		/// Forces a refresh on the first assignment, even when the value equals the current one,
		/// such as null assigned over null.
		/// </summary>
		private bool _articleObjectIDSet;

		#endregion Fields

		#region Constructors (1)

		public ArticleSelectUserControl() {
			InitializeComponent();
		}
		#endregion Constructors

		#region Properties (7)

		protected override Padding DefaultMargin {
			get {
				return MyTextEdit.DefMargin;
			}
		}

		/// <inheritdoc />
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MaximumSize {
			// The getter reports a fixed size whatever was set, so the height stays at 30; the
			// setter still passes the value to the base.
			get { return new Size(16384, 30); }
			set { base.MaximumSize = value; }
		}

		/// <inheritdoc />
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Size MinimumSize {
			get { return new Size(10, 30); }
			set { base.MinimumSize = value; }
		}

		public string ArticleObjectID {
			// Returns the wrapped form through GetArticleObjectID(true), or null when nothing is
			// chosen.
			get { return DesignMode ? null : GetArticleObjectID(true); }
			set {
				if (!DesignMode) {
					string tok;
					// DetectObjectType splits the value. For an article reference, tok receives
					// the bare ID.
					ObjectType to =
						WebHelper.DetectObjectType(
							value, out tok);
					if (to != ObjectType.Article) {
						// A token of another object type is rejected. A value with no recognised
						// type and no token is kept unchanged as the bare ID.
						if (!string.IsNullOrEmpty(tok)) {
							throw new ZpMainException();
						}
						tok = value;
					}

					// Refreshes only when the ID changes or on the first set.
					if (_articleItemObjectID != tok || !_articleObjectIDSet) {
						_articleObjectIDSet = true;
						_articleItemObjectID = tok;
						PerformUpdateUI(null);
					}
					// Marks the control modified on every set, even when the value is unchanged.
					IsModified = true;
				}
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private WebArticle SelectedArticle {
			get {
				if (DesignMode) {
					return null;
				}

				// An ID that the manager cannot resolve yields null, which DoUpdateUI shows as
				// invalid.
				return !string.IsNullOrEmpty(this._articleItemObjectID)
					? MainHost.Instance.WebProject.ArticleManager.GetArticleByObjectID(this._articleItemObjectID)
					: (null);
			}
		}

		/// <summary>
		/// Inhalt des Controls
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Object ControlValue {
			get { return this.ArticleObjectID; }
			// Converts through ConvertHelper.ToString and then follows the same parsing and
			// rejection as ArticleObjectID.
			set { this.ArticleObjectID = ConvertHelper.ToString(value); }
		}

		public bool IsModified {
			get;
			set;
		}

		#endregion Properties

		#region Methods (7)

		public override void DoUpdateUI(UpdateUIInformation information) {
			if (DesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information)) {
				return;
			}

			base.DoUpdateUI(information);

			WebArticle art = SelectedArticle;
			if (!EmptyHelper.IsNullOrEmpty(art)) {
				this.nameTextBox.Enabled = true;
				WebPage page = art.Page;
				string txt;
				// If the article has no name, or its name matches the page name ignoring case,
				// only the page is shown. For example, article "home" on page "Home" uses the
				// simple text, while "Intro" on "Home" shows both names.
				if (string.IsNullOrEmpty(art.Name) || art.Name.EqualsNoCase(page.Name)) {
					txt = string.Format(
						Properties.Resources.ArticleSelectedSimple, page.Name);
				} else {
					txt = string.Format(
						Properties.Resources.ArticleSelected,
						art.Name,
						page.Name);
				}
				nameTextBox.Text = txt;
				nameTextBox.ForeColor = Color.Empty;
			} else {
				nameTextBox.Enabled = false;
				// An empty ID is the normal "none" state. A non-empty ID that resolved to nothing
				// is shown in red.
				if (string.IsNullOrEmpty(this._articleItemObjectID)) {
					nameTextBox.Text = Properties.Resources.NoArticleSelected;
					nameTextBox.ForeColor = Color.Empty;
				} else {
					nameTextBox.Text = Properties.Resources.InvalidArticleSelected;
					nameTextBox.ForeColor = Color.Red;
				}
			}
		}
		private string GetArticleObjectID(bool full) {
			if (string.IsNullOrEmpty(this._articleItemObjectID)) {
				return null;
			}

			// When full is true, the ID is wrapped with the article type; otherwise the bare ID is
			// returned.
			return !full ?
				this._articleItemObjectID :
				WebHelper.BuildObjectIDString(this._articleItemObjectID, ObjectType.Article);
		}

		private void ArticleSelectUserControl_Load(object sender, EventArgs e) {
			if (!DesignMode) {
				PerformUpdateUI(null);
			}
		}

		/// <summary>
		/// Handle the Click event on the select button.
		/// </summary>
		private void buttonSelect_Click(object sender, EventArgs e) {
			using (var form = new ArticleSelectForm()) {
				form.ArticleObjectID = WebHelper.ExtractObjectIDString(
					this._articleItemObjectID,
					ObjectType.Article);

				if (form.ShowDialog(this) == DialogResult.OK) {
					// Stored directly, so this path skips ArticleObjectID's parsing; the control
					// is marked modified here instead.
					this._articleItemObjectID = form.ArticleObjectID;
					IsModified = true;
					PerformUpdateUI(null);
				}
			}
		}

		/// <summary>
		/// Ensures that the name textbox is always displaying the article name.
		/// </summary>
		private void nameTextBox_EditValueChanged(object sender, EventArgs e) {
			// Rewrites the caption from the current selection after any change to the box's value.
			PerformUpdateUI(null);
		}

		/// <summary>
		/// Bereinigen aller verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Designer components are released only on an explicit dispose, not during
			// finalization.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArticleSelectUserControl));
            this.buttonSelect = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.nameTextBox = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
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
		#endregion Methods
	}
}
