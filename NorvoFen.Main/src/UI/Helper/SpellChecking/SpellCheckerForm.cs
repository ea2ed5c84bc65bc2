/*
 * Shows a piece of HTML as plain text with one flagged word selected, lists suggestions, and
 * reports the user's choice through AdvancedDialogResult and ChangeToWord. The caller sets
 * HtmlTextToCheck, Suggestions and SpellCulture, then calls SetWordInQuestion. Each action button
 * either raises ButtonPressed, so the form can stay open for the next word, or sets DialogResult
 * to OK when nothing is subscribed. A selection asked for before Load is stored and applied in
 * Load. Closing is gated by WantClose, and button enablement is recomputed in DoUpdateUI whenever
 * PerformUpdateUI runs.
 */
namespace NorvoFen.Main.UI.Helper.SpellChecking
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using NetSpell.SpellChecker.Dictionary;
    using Zeta.EnterpriseLibrary.Windows.Persistance;
    using NorvoFen.Main.Code.AppHost;
    using NorvoFen.RuntimeBase.AppHost;
    using NorvoFen.RuntimeBase.Collections;
    using NorvoFen.RuntimeGui.BaseControls;
    using NorvoFen.RuntimeGui.Code.UIUpdating;

    public class SpellCheckerForm : DevExpressXtraFormBase
    {
        private IContainer components;
        private RichTextBox TextToSpellCheckControl;
        private TextEdit WordNotInDictionaryControl;
        private TextEdit ChangeToControl;
        private SimpleButton CmdCancel;
        private LabelControl label2;
        private LabelControl label3;
        private LabelControl label4;
        private SimpleButton CmdIgnore;
        private SimpleButton CmdAdd;
        private ToolTip StandardToolTip;
        private SimpleButton CmdIgnoreAll;
        private SimpleButton CmdChange;
        private SimpleButton CmdChangeAll;
        private SimpleButton CmdOK;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private ListBoxControl SuggestionListControl;

        /// <summary>
        /// Raw HTML. Offsets given to SetWordInQuestion index into this string, not into the
        /// tag-stripped text shown in the box.
        /// </summary>
        private string _htmlTextToCheck;
        private SpellCheckerAdvancedDialogResult _advancedDialogResult;
        private string _changeToWord;
        /// <summary>
        /// True from the end of Load until closing begins; HighlightWord selects at once only while
        /// this is true.
        /// </summary>
        private bool _isDialogLoaded;
        /// <summary>
        /// Selection computed by HighlightWord before the form loaded, applied by
        /// SpellCheckerForm_Load.
        /// </summary>
        private bool _needPostponeSelect;
        private int _postponeSelectStart;
        private int _postponeSelectLength;

        [DllImport("user32.dll", EntryPoint = "SetWindowLong", SetLastError = true)]
        private static extern int SetWindowLong(HandleRef hWnd, int nIndex, HandleRef dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError = true)]
        private static extern int GetWindowLong(HandleRef hWnd, int nIndex);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All texts, sizes and positions come from resources. The text box is read-only with
        /// HideSelection off, so the selected word stays visible while a button has focus. Enter
        /// triggers CmdChange and Escape triggers CmdCancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(
                typeof(SpellCheckerForm));
            this.TextToSpellCheckControl = new RichTextBox();
            this.WordNotInDictionaryControl = new TextEdit();
            this.ChangeToControl = new TextEdit();
            this.CmdCancel = new SimpleButton();
            this.label2 = new LabelControl();
            this.label3 = new LabelControl();
            this.label4 = new LabelControl();
            this.CmdIgnore = new SimpleButton();
            this.CmdAdd = new SimpleButton();
            this.CmdIgnoreAll = new SimpleButton();
            this.CmdChange = new SimpleButton();
            this.CmdChangeAll = new SimpleButton();
            this.CmdOK = new SimpleButton();
            this.StandardToolTip = new ToolTip(this.components);
            this.SuggestionListControl = new ListBoxControl();
            this.panelControl1 = new PanelControl();
            this.panelControl2 = new PanelControl();
            ((ISupportInitialize)(this.WordNotInDictionaryControl.Properties)).
                BeginInit();
            ((ISupportInitialize)(this.ChangeToControl.Properties)).BeginInit();
            ((ISupportInitialize)(this.SuggestionListControl)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // TextToSpellCheckControl
            resources.ApplyResources(this.TextToSpellCheckControl, "TextToSpellCheckControl");
            this.TextToSpellCheckControl.BackColor = SystemColors.Window;
            this.TextToSpellCheckControl.BorderStyle = BorderStyle.None;
            this.TextToSpellCheckControl.DetectUrls = false;
            this.TextToSpellCheckControl.HideSelection = false;
            this.TextToSpellCheckControl.Name = "TextToSpellCheckControl";
            this.TextToSpellCheckControl.ReadOnly = true;
            this.TextToSpellCheckControl.TabStop = false;
            this.StandardToolTip.SetToolTip(this.TextToSpellCheckControl, 
                resources.GetString("TextToSpellCheckControl.ToolTip"));
            // WordNotInDictionaryControl
            resources.ApplyResources(this.WordNotInDictionaryControl, 
                "WordNotInDictionaryControl");
            this.WordNotInDictionaryControl.Name = "WordNotInDictionaryControl";
            this.WordNotInDictionaryControl.Properties.AccessibleDescription = 
                resources.GetString("WordNotInDictionaryControl.Properties.AccessibleDescription");
            this.WordNotInDictionaryControl.Properties.AccessibleName = 
                resources.GetString("WordNotInDictionaryControl.Properties.AccessibleName");
            this.WordNotInDictionaryControl.Properties.AutoHeight = 
                ((bool)(resources.GetObject("WordNotInDictionaryControl.Properties.AutoHeight")));
            this.WordNotInDictionaryControl.Properties.Mask.AutoComplete = 
                ((DevExpress.XtraEditors.Mask.AutoCompleteType)
                    (resources.GetObject("WordNotInDictionaryControl.Properties.Mask.AutoComplete")));
            this.WordNotInDictionaryControl.Properties.Mask.BeepOnError = 
                ((bool)(resources.GetObject("WordNotInDictionaryControl.Properties.Mask.BeepOnError")));
            this.WordNotInDictionaryControl.Properties.Mask.EditMask = 
                resources.GetString("WordNotInDictionaryControl.Properties.Mask.EditMask");
            this.WordNotInDictionaryControl.Properties.Mask.IgnoreMaskBlank = 
                ((bool)(resources.GetObject("WordNotInDictionaryControl.Properties.Mask.IgnoreMaskBlank")));
            this.WordNotInDictionaryControl.Properties.Mask.MaskType = 
                ((DevExpress.XtraEditors.Mask.MaskType)
                    (resources.GetObject("WordNotInDictionaryControl.Properties.Mask.MaskType")));
            this.WordNotInDictionaryControl.Properties.Mask.PlaceHolder = 
                ((char)(resources.GetObject("WordNotInDictionaryControl.Properties.Mask.PlaceHolder")));
            this.WordNotInDictionaryControl.Properties.Mask.SaveLiteral = 
                ((bool)(resources.GetObject("WordNotInDictionaryControl.Properties.Mask.SaveLiteral")));
            this.WordNotInDictionaryControl.Properties.Mask.ShowPlaceHolders = 
                ((bool)(resources.GetObject("WordNotInDictionaryControl.Properties.Mask.ShowPlaceHolders")));
            this.WordNotInDictionaryControl.Properties.Mask.UseMaskAsDisplayFormat =
                ((bool)(resources.GetObject(
                    "WordNotInDictionaryControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.WordNotInDictionaryControl.Properties.NullValuePrompt = 
                resources.GetString("WordNotInDictionaryControl.Properties.NullValuePrompt");
            this.WordNotInDictionaryControl.Properties.NullValuePromptShowForEmptyValue = 
                ((bool)(resources.GetObject(
                    "WordNotInDictionaryControl.Properties.NullValuePromptShowForEmptyValue")));
            this.WordNotInDictionaryControl.Properties.ReadOnly = true;
            this.WordNotInDictionaryControl.TabStop = false;
            this.StandardToolTip.SetToolTip(this.WordNotInDictionaryControl, 
                resources.GetString("WordNotInDictionaryControl.ToolTip"));
            // ChangeToControl
            resources.ApplyResources(this.ChangeToControl, "ChangeToControl");
            this.ChangeToControl.Name = "ChangeToControl";
            this.ChangeToControl.Properties.AccessibleDescription = 
                resources.GetString("ChangeToControl.Properties.AccessibleDescription");
            this.ChangeToControl.Properties.AccessibleName = 
                resources.GetString("ChangeToControl.Properties.AccessibleName");
            this.ChangeToControl.Properties.AutoHeight = 
                ((bool)(resources.GetObject("ChangeToControl.Properties.AutoHeight")));
            this.ChangeToControl.Properties.Mask.AutoComplete = 
                ((DevExpress.XtraEditors.Mask.AutoCompleteType)
                    (resources.GetObject("ChangeToControl.Properties.Mask.AutoComplete")));
            this.ChangeToControl.Properties.Mask.BeepOnError = 
                ((bool)(resources.GetObject("ChangeToControl.Properties.Mask.BeepOnError")));
            this.ChangeToControl.Properties.Mask.EditMask = 
                resources.GetString("ChangeToControl.Properties.Mask.EditMask");
            this.ChangeToControl.Properties.Mask.IgnoreMaskBlank = 
                ((bool)(resources.GetObject("ChangeToControl.Properties.Mask.IgnoreMaskBlank")));
            this.ChangeToControl.Properties.Mask.MaskType = 
                ((DevExpress.XtraEditors.Mask.MaskType)
                    (resources.GetObject("ChangeToControl.Properties.Mask.MaskType")));
            this.ChangeToControl.Properties.Mask.PlaceHolder = 
                ((char)(resources.GetObject("ChangeToControl.Properties.Mask.PlaceHolder")));
            this.ChangeToControl.Properties.Mask.SaveLiteral = 
                ((bool)(resources.GetObject("ChangeToControl.Properties.Mask.SaveLiteral")));
            this.ChangeToControl.Properties.Mask.ShowPlaceHolders = 
                ((bool)(resources.GetObject("ChangeToControl.Properties.Mask.ShowPlaceHolders")));
            this.ChangeToControl.Properties.Mask.UseMaskAsDisplayFormat = 
                ((bool)(resources.GetObject(
                    "ChangeToControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.ChangeToControl.Properties.NullValuePrompt = 
                resources.GetString("ChangeToControl.Properties.NullValuePrompt");
            this.ChangeToControl.Properties.NullValuePromptShowForEmptyValue =
                ((bool)(resources.GetObject(
                    "ChangeToControl.Properties.NullValuePromptShowForEmptyValue")));
            this.StandardToolTip.SetToolTip(this.ChangeToControl, 
                resources.GetString("ChangeToControl.ToolTip"));
            this.ChangeToControl.TextChanged += 
                new System.EventHandler(this.ChangeToControl_TextChanged);
            // CmdCancel
            resources.ApplyResources(this.CmdCancel, "CmdCancel");
            this.CmdCancel.DialogResult = DialogResult.Cancel;
            this.CmdCancel.Name = "CmdCancel";
            this.StandardToolTip.SetToolTip(this.CmdCancel, 
                resources.GetString("CmdCancel.ToolTip"));
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // label2
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.StandardToolTip.SetToolTip(this.label2, 
                resources.GetString("label2.ToolTip"));
            // label3
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.StandardToolTip.SetToolTip(this.label3, 
                resources.GetString("label3.ToolTip"));
            // label4
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.StandardToolTip.SetToolTip(this.label4, 
                resources.GetString("label4.ToolTip"));
            // CmdIgnore
            resources.ApplyResources(this.CmdIgnore, "CmdIgnore");
            this.CmdIgnore.Name = "CmdIgnore";
            this.StandardToolTip.SetToolTip(this.CmdIgnore, 
                resources.GetString("CmdIgnore.ToolTip"));
            this.CmdIgnore.Click += new System.EventHandler(this.CmdIgnore_Click);
            // CmdAdd
            resources.ApplyResources(this.CmdAdd, "CmdAdd");
            this.CmdAdd.Name = "CmdAdd";
            this.StandardToolTip.SetToolTip(this.CmdAdd, 
                resources.GetString("CmdAdd.ToolTip"));
            this.CmdAdd.Click += new System.EventHandler(this.CmdAdd_Click);
            // CmdIgnoreAll
            resources.ApplyResources(this.CmdIgnoreAll, "CmdIgnoreAll");
            this.CmdIgnoreAll.Name = "CmdIgnoreAll";
            this.StandardToolTip.SetToolTip(this.CmdIgnoreAll, 
                resources.GetString("CmdIgnoreAll.ToolTip"));
            this.CmdIgnoreAll.Click += new System.EventHandler(this.CmdIgnoreAll_Click);
            // CmdChange
            resources.ApplyResources(this.CmdChange, "CmdChange");
            this.CmdChange.Name = "CmdChange";
            this.StandardToolTip.SetToolTip(this.CmdChange, 
                resources.GetString("CmdChange.ToolTip"));
            this.CmdChange.Click += new System.EventHandler(this.CmdChange_Click);
            // CmdChangeAll
            resources.ApplyResources(this.CmdChangeAll, "CmdChangeAll");
            this.CmdChangeAll.Name = "CmdChangeAll";
            this.StandardToolTip.SetToolTip(this.CmdChangeAll, 
                resources.GetString("CmdChangeAll.ToolTip"));
            this.CmdChangeAll.Click += new System.EventHandler(this.CmdChangeAll_Click);
            // CmdOK
            resources.ApplyResources(this.CmdOK, "CmdOK");
            this.CmdOK.DialogResult = DialogResult.OK;
            this.CmdOK.Name = "CmdOK";
            this.StandardToolTip.SetToolTip(this.CmdOK, 
                resources.GetString("CmdOK.ToolTip"));
            this.CmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // SuggestionListControl
            resources.ApplyResources(this.SuggestionListControl, "SuggestionListControl");
            this.SuggestionListControl.Name = "SuggestionListControl";
            this.StandardToolTip.SetToolTip(this.SuggestionListControl, 
                resources.GetString("SuggestionListControl.ToolTip1"));
            this.SuggestionListControl.SelectedIndexChanged += 
                new System.EventHandler(this.SuggestionListControl_SelectedIndexChanged);
            this.SuggestionListControl.DoubleClick += 
                new System.EventHandler(this.SuggestionListControl_DoubleClick);
            // panelControl1
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.TextToSpellCheckControl);
            this.panelControl1.Name = "panelControl1";
            this.StandardToolTip.SetToolTip(this.panelControl1, 
                resources.GetString("panelControl1.ToolTip"));
            // panelControl2
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Appearance.BackColor = 
                ((Color)(resources.GetObject("panelControl2.Appearance.BackColor")));
            this.panelControl2.Appearance.GradientMode =
                ((System.Drawing.Drawing2D.LinearGradientMode)
                    (resources.GetObject("panelControl2.Appearance.GradientMode")));
            this.panelControl2.Appearance.Image = 
                ((Image)(resources.GetObject("panelControl2.Appearance.Image")));
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle =
                DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.SuggestionListControl);
            this.panelControl2.Controls.Add(this.panelControl1);
            this.panelControl2.Controls.Add(this.CmdChangeAll);
            this.panelControl2.Controls.Add(this.CmdOK);
            this.panelControl2.Controls.Add(this.CmdChange);
            this.panelControl2.Controls.Add(this.CmdCancel);
            this.panelControl2.Controls.Add(this.WordNotInDictionaryControl);
            this.panelControl2.Controls.Add(this.label3);
            this.panelControl2.Controls.Add(this.CmdIgnoreAll);
            this.panelControl2.Controls.Add(this.label4);
            this.panelControl2.Controls.Add(this.ChangeToControl);
            this.panelControl2.Controls.Add(this.label2);
            this.panelControl2.Controls.Add(this.CmdAdd);
            this.panelControl2.Controls.Add(this.CmdIgnore);
            this.panelControl2.Name = "panelControl2";
            this.StandardToolTip.SetToolTip(this.panelControl2, 
                resources.GetString("panelControl2.ToolTip"));
            // SpellCheckerForm
            this.AcceptButton = this.CmdChange;
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = 
                ((Font)(resources.GetObject("SpellCheckerForm.Appearance.Font")));
            this.Appearance.GradientMode =
                ((System.Drawing.Drawing2D.LinearGradientMode)
                    (resources.GetObject("SpellCheckerForm.Appearance.GradientMode")));
            this.Appearance.Image = 
                ((Image)(resources.GetObject("SpellCheckerForm.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CmdCancel;
            this.Controls.Add(this.panelControl2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpellCheckerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StandardToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += 
                new FormClosingEventHandler(this.SpellCheckerForm_FormClosing);
            this.Load += new System.EventHandler(this.SpellCheckerForm_Load);
            ((ISupportInitialize)(this.WordNotInDictionaryControl.Properties)).EndInit();
            ((ISupportInitialize)(this.ChangeToControl.Properties)).EndInit();
            ((ISupportInitialize)(this.SuggestionListControl)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reading this.Handle creates the native window if needed. The owner's handle is then
        /// stored on it through SetWindowLong with index -8 before the form is shown. With a null
        /// owner, or one without a handle, the form is just shown.
        /// </summary>
        public void Show(IWin32Window owner)
        {
            if ((owner != null) && (owner.Handle != IntPtr.Zero) && 
                (this.Handle != IntPtr.Zero))
            {
                IntPtr ownerHandle = owner.Handle;
                SpellCheckerForm.GetWindowLong(
                    new HandleRef(this, this.Handle), -8);
                SpellCheckerForm.SetWindowLong(new HandleRef(this, this.Handle), -8, 
                    new HandleRef(owner, ownerHandle));
            }
            this.Show();
        }

        /// <summary>
        /// When subscribed, the action buttons raise this instead of setting DialogResult, and the
        /// caller reads AdvancedDialogResult and ChangeToWord from the open form.
        /// </summary>
        public event EventHandler ButtonPressed;

        public SpellCheckerForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The TextChanged handler then refreshes the UI, which disables Change and Change All.
        /// </summary>
        public void ResetChangeToText()
        {
            this.ChangeToControl.Text = string.Empty;
        }

        /// <summary>
        /// When false, the next close request is cancelled and only sets this to true (see
        /// SpellCheckerForm_FormClosing).
        /// </summary>
        public bool WantClose { get; set; }

        public string HtmlTextToCheck
        {
            get
            {
                return this._htmlTextToCheck;
            }
            set
            {
                // Must be set before SetWordInQuestion, because HighlightWord inserts markers into
                // this string.
                this._htmlTextToCheck = value;
                this.ApplyText();
            }
        }

        /// <summary>
        /// Set by Add (the flagged word), by Change and Change All (the Change To box) and by a
        /// double-click (the chosen suggestion); Ignore leaves the previous value.
        /// </summary>
        public string ChangeToWord
        {
            get
            {
                return this._changeToWord;
            }
        }

        /// <summary>
        /// index is the word's offset in the raw HTML, and word.Length is the length to select.
        /// </summary>
        public void SetWordInQuestion(string word, int index)
        {
            this.WordNotInDictionaryControl.Text = word;
            HighlightWord(index, word.Length);
            base.PerformUpdateUI();
        }

        public SpellCheckerAdvancedDialogResult AdvancedDialogResult
        {
            get
            {
                return this._advancedDialogResult;
            }
        }

        /// <summary>
        /// Replaces the previous items. A null or empty collection leaves the list empty and
        /// disabled.
        /// </summary>
        public StringCollection Suggestions
        {
            set
            {
                this.SuggestionListControl.Items.Clear();
                if ((value != null) && (value.Count > 0))
                {
                    this.SuggestionListControl.Enabled = true;
                    foreach (string s in value)
                    {
                        SuggestionListControl.Items.Add(s);
                    }
                }
                else
                {
                    SuggestionListControl.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Read in Load to fill {LanguageCode2} in the title, so it has to be set before the form
        /// loads.
        /// </summary>
        public System.Globalization.CultureInfo SpellCulture { get; set; }

        public override void  DoUpdateUI(UpdateUIInformation information)
        {
            // Nothing is updated while the host is exiting or when the controller rejects this
            // update.
            if ((!MainHost.Current.IsExiting) && (UuiController.ShouldProcess(information)))
            {
                base.DoUpdateUI(information);
                // Add and both Ignore buttons need a flagged word; Change and Change All need
                // non-empty replacement text. For example, an empty Change To box disables both
                // Change buttons.
                CmdAdd.Enabled = 
                    CmdIgnore.Enabled = 
                    CmdIgnoreAll.Enabled = 
                    WordNotInDictionaryControl.Text.Length > 0;
                CmdChange.Enabled = CmdChangeAll.Enabled = ChangeToControl.Text.Length > 0;
            }
        }

        private void ApplyText()
        {
            HighlightWord(-1, 0);
        }

        /// <summary>
        /// Marks the word in the raw HTML, strips tags, then finds the markers in the plain text.
        /// Example: "&lt;b&gt;Helo&lt;/b&gt; world" with position 3 and length 4 becomes
        /// "&lt;b&gt;{{}}Helo{{/}}&lt;/b&gt; world", then "{{}}Helo{{/}} world". The start marker
        /// is found at 0, the end marker at 8 minus 4 = 4, and the displayed "Helo world" gets
        /// selection (0, 4).
        /// </summary>
        private void HighlightWord(int position, int length)
        {
            if ((position >= 0) && (length > 0))
            {
                // The end marker goes in first so that position still points at the word's start
                // for the second insert.
                string str = _htmlTextToCheck.Insert(position + length, "{{/}}");
                str = str.Insert(position, "{{}}");
                str = Regex.Replace(str, "<[^>]+>", string.Empty, RegexOptions.Singleline);
                int index = str.IndexOf("{{}}");
                // Subtracting the start marker's length gives the end offset once that marker is
                // removed.
                int startPosition = str.IndexOf("{{/}}") - "{{}}".Length;
                str = str.Replace("{{/}}", string.Empty);
                str = str.Replace("{{}}", string.Empty);
                TextToSpellCheckControl.Text = str;
                
                if (this._isDialogLoaded)
                {
                    this._needPostponeSelect = false;
                    int missionLength = startPosition - index;
                    // If a marker sat inside a tag, it was stripped and IndexOf returned -1, so
                    // this range check leaves the selection unset.
                    if (((index >= 0) && 
                        (index < TextToSpellCheckControl.Text.Length)) && 
                        (index + missionLength <= TextToSpellCheckControl.Text.Length))
                    {
                        TextToSpellCheckControl.Select(index, missionLength);
                    }                    
                }
                else
                {
                    // Start and length are stored unchecked; Load validates them against the text
                    // length.
                    this._needPostponeSelect = true;
                    this._postponeSelectStart = index;
                    this._postponeSelectLength = startPosition - index;
                }
            }
            else
            {
                // position -1 (from ApplyText) or length 0 shows the stripped text with nothing
                // selected.
                this.TextToSpellCheckControl.Text = Regex.Replace(
                    this._htmlTextToCheck, "<[^>]+>", string.Empty, RegexOptions.Singleline);
            }
        }

        private void SpellCheckerForm_Load(object sender, EventArgs e)
        {
            if (!base.DesignMode)
            {
                // Restores the saved window state that SpellCheckerForm_FormClosing stores, then
                // centers on the parent.
                Zeta.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.RestoreState(this);
                CenterToParent();
                this.Text = this.Text.Replace(
                    "{LanguageCode2}", this.SpellCulture.TwoLetterISOLanguageName.ToUpperInvariant());
                base.PerformUpdateUI();
                // Re-renders the same stripped text, so the postponed offsets, which refer to it,
                // still apply.
                this.ApplyText();
                if (_needPostponeSelect)
                {
                    _needPostponeSelect = false;
                    if ((this._postponeSelectStart >= 0) && 
                        (this._postponeSelectStart < TextToSpellCheckControl.Text.Length) && 
                        (this._postponeSelectStart + _postponeSelectLength <=
                            TextToSpellCheckControl.Text.Length))
                    {
                        TextToSpellCheckControl.Select(
                            this._postponeSelectStart, this._postponeSelectLength);
                    }                    
                }
                // Set last, so HighlightWord calls made from here on select at once instead of
                // postponing.
                _isDialogLoaded = true;
            }
        }

        private void SpellCheckerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WantClose)
            {
                // Leaving the loaded state means a later HighlightWord call postpones its
                // selection until the next Load.
                e.Cancel = false;
                _isDialogLoaded = false;
                Zeta.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.SaveState(this);

                // A Cancel result or no result (0) means the user dismissed the dialog.
                // Subscribers then get ButtonPressed with AdvancedDialogResult None and
                // DialogResult Cancel.
                if ((DialogResult == DialogResult.Cancel)
                    || ((int)DialogResult == 0))
                {
                    if (ButtonPressed != null)
                    {
                        DialogResult = DialogResult.Cancel;
                        _advancedDialogResult = SpellCheckerAdvancedDialogResult.None;
                        ButtonPressed(sender, e);
                    }
                }
            }
            else
            {
                // This first close request is cancelled and only arms WantClose, so the next
                // request goes through.
                WantClose = true;
                e.Cancel = true;
            }
        }

        private void SuggestionListControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SuggestionListControl.SelectedItems.Count > 0)
            {
                // Copies the first selected suggestion into Change To; its TextChanged handler
                // also refreshes the UI.
                ChangeToControl.Text = (string)SuggestionListControl.SelectedItems[0];
            }
            base.PerformUpdateUI();
        }

        private void ChangeToControl_TextChanged(object sender, EventArgs e)
        {
            base.PerformUpdateUI();
        }

        /// <summary>
        /// The action handlers share one pattern: record the choice, then notify subscribers or end
        /// the dialog with OK. Add returns the flagged word itself as ChangeToWord.
        /// </summary>
        private void CmdAdd_Click(object sender, EventArgs e)
        {
            _advancedDialogResult = SpellCheckerAdvancedDialogResult.Add;
            _changeToWord = WordNotInDictionaryControl.Text;
            if (ButtonPressed != null)
            {
                ButtonPressed(sender, e);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Ignore does not touch ChangeToWord, so a value from an earlier choice stays.
        /// </summary>
        private void CmdIgnore_Click(object sender, EventArgs e)
        {
            _advancedDialogResult = SpellCheckerAdvancedDialogResult.Ignore;
            if (ButtonPressed != null)
            {
                ButtonPressed(sender, e);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Like Ignore, this does not touch ChangeToWord; only AdvancedDialogResult tells it apart
        /// from a single Ignore.
        /// </summary>
        private void CmdIgnoreAll_Click(object sender, EventArgs e)
        {
            _advancedDialogResult = SpellCheckerAdvancedDialogResult.IgnoreAll;
            if (ButtonPressed != null)
            {
                ButtonPressed(sender, e);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void CmdChange_Click(object sender, EventArgs e)
        {
            // Change takes the text in the Change To box, which may differ from the selected
            // suggestion.
            _advancedDialogResult = SpellCheckerAdvancedDialogResult.Change;
            _changeToWord = ChangeToControl.Text;
            if (ButtonPressed != null)
            {
                ButtonPressed(sender, e);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void CmdChangeAll_Click(object sender, EventArgs e)
        {
            // Same as Change; only AdvancedDialogResult differs, and the caller decides what "all"
            // covers.
            _advancedDialogResult = SpellCheckerAdvancedDialogResult.ChangeAll;
            _changeToWord = ChangeToControl.Text;
            if (ButtonPressed != null)
            {
                ButtonPressed(sender, e);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Works as Change with the clicked suggestion and skips the Change To box; with nothing
        /// selected it does nothing.
        /// </summary>
        private void SuggestionListControl_DoubleClick(object sender, EventArgs e)
        {
            if (SuggestionListControl.SelectedItems.Count > 0)
            {
                _advancedDialogResult = SpellCheckerAdvancedDialogResult.Change;
                _changeToWord = (string)SuggestionListControl.SelectedItems[0];
                if (ButtonPressed != null)
                {
                    ButtonPressed(sender, e);
                }
                else
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Goes through SpellCheckerForm_FormClosing, which with a Cancel result also notifies
        /// subscribers.
        /// </summary>
        private void CmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The designer gives this button DialogResult OK, so a close that goes through does not
        /// raise ButtonPressed.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
