/*
 * Shows a piece of HTML as plain text in a read-only box, highlights the word being questioned,
 * lists suggested replacements and reports which action the user chose. The caller sets
 * HtmlTextToCheck, Suggestions and SpellCulture, calls SetWordInQuestion, and then reads
 * AdvancedDialogResult and ChangeToWord. Each action button either raises ButtonPressed, which
 * keeps the form open for the next word, or sets DialogResult to OK when nobody subscribes. A
 * highlight requested before the form has loaded is stored and applied in the Load handler,
 * because the text box is refilled there.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.IO;
using SolsaRel.General.Base;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomListBox;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomTextEdit;
using System.Globalization;
using System.Runtime.InteropServices;

namespace NorvoFen.Main.UI.Tools.SpellChecking
{
    public class SpellCheckerForm : DevExpressXtraFormBase
    {
        #region Designer Fields

        private IContainer components;
        private RichTextBox TextToSpellCheckControl;
        private MyTextEdit WordNotInDictionaryControl;
        private MyTextEdit ChangeToControl;
        private MySimpleButton CmdCancel;
        private MyLabelControl label2;
        private MyLabelControl label3;
        private MyLabelControl label4;
        private MySimpleButton CmdIgnore;
        private MySimpleButton CmdAdd;
        private ToolTip StandardToolTip;
        private MySimpleButton CmdIgnoreAll;
        private MySimpleButton CmdChange;
        private MySimpleButton CmdChangeAll;
        private MySimpleButton CmdOK;
        private MyPanelControl panelControl2;
        private MyListBoxControl SuggestionListControl;
        private FormBottomPanel formBottomPanel1;
        private MyThinBorderPanel myThinBorderPanel1;

        #endregion

        #region Private Fields

        private string _htmlTextToCheck;
        private SpellCheckerAdvancedDialogResult _advancedDialogResult;

        private string _changeToWord;

        /// <summary>
        /// Set at the end of Load and cleared when a close goes ahead; while it is false,
        /// HighlightWord stores the selection instead of applying it.
        /// </summary>
        private bool _isDialogLoaded;
        /// <summary>
        /// The three postponed-selection fields hold the plain-text range that HighlightWord
        /// computed before Load, for SpellCheckerForm_Load to apply.
        /// </summary>
        private bool _needPostponeSelect;
        private int _postponeSelectStart;
        private int _postponeSelectLength;


        #endregion

        #region Public Properties

        /// <summary>
        /// While this is false, a close request is cancelled and only sets it to true, so a second
        /// request is needed unless the caller sets it first.
        /// </summary>
        public bool WantClose { get; set; }
        public string HtmlTextToCheck
        {
            get
            {
                return _htmlTextToCheck;
            }
            set
            {
                _htmlTextToCheck = value;

                // Refills the text box without a highlight, so setting the text drops any current
                // selection.
                ApplyText();
            }
        }

        public string ChangeToWord
        {
            get
            {
                return _changeToWord;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// index is an offset into the raw HTML, tags included, and HtmlTextToCheck must already be
        /// set because HighlightWord edits that string.
        /// </summary>
        public void SetWordInQuestion(string word, int index)
        {
            WordNotInDictionaryControl.Text = word;
            HighlightWord(index, word.Length);
            // Refreshes the button states, since the word text has just changed.
            PerformUpdateUI();
        }
        public SpellCheckerAdvancedDialogResult AdvancedDialogResult
        {
            get
            {
                return _advancedDialogResult;
            }
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int SetWindowLong(HandleRef hWnd, int nIndex, HandleRef dwNewLong);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(HandleRef hWnd, int nIndex);

        /// <summary>
        /// Shows the form modelessly, first making owner the owner window through the Win32 owner
        /// slot when both windows have handles. Reading this.Handle creates the form's handle if it
        /// does not exist yet.
        /// </summary>
        public void Show(IWin32Window owner)
        {
            const int GWL_HWNDPARENT = -8; // Index of the owner window handle.

            if (owner != null && owner.Handle != IntPtr.Zero && this.Handle != IntPtr.Zero)
            {
                // Get the window handle of the owner dialog/form...
                IntPtr ownerWindowHandle = owner.Handle;

                // Set the owner window for the new form...
                GetWindowLong(new HandleRef(this, this.Handle), GWL_HWNDPARENT);
                // Writes the owner's handle into GWL_HWNDPARENT of this window.
                SetWindowLong(new HandleRef(this, this.Handle), GWL_HWNDPARENT, new HandleRef(owner, ownerWindowHandle));
            }
            this.Show();
        }

        #endregion

        #region Events

        public event EventHandler ButtonPressed;

        #endregion

        #region Constructors

        public SpellCheckerForm()
        {
            InitializeComponent();

        }

        #endregion

        #region Public Methods

        public void ResetChangeToText()
        {
            ChangeToControl.Text = string.Empty;
        }


        /// <summary>
        /// Replaces the whole list on each assignment; a null or empty collection leaves the list
        /// empty and disabled.
        /// </summary>
        public NorvoFen.RuntimeBase.Collections.StringCollection Suggestions
        {
            set
            {
                SuggestionListControl.Items.Clear();

                if (value != null && value.Count > 0)
                {
                    SuggestionListControl.Enabled = true;
                    foreach (string item in value)
                    {
                        SuggestionListControl.Items.Add(item);
                    }
                }
                else
                {
                    SuggestionListControl.Enabled = false;
                }  
            }

        }

        public CultureInfo SpellCulture { get; set; }

        #endregion

        #region Protected Methods

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if ((!DesignMode) && (!MainHost.Current.IsExiting))
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    // Add and both Ignore buttons need a questioned word, and both Change buttons
                    // need non-empty replacement text.
                    CmdAdd.Enabled = CmdIgnore.Enabled = CmdIgnoreAll.Enabled = WordNotInDictionaryControl.Text.Length > 0;
                    CmdChange.Enabled = CmdChangeAll.Enabled = ChangeToControl.Text.Length > 0;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Non-public Methods

        private void ApplyText()
        {
            // A negative position takes the branch that only strips tags and selects nothing.
            HighlightWord(-1, 0);
        }

        /// <summary>
        /// Works out where a word given by its offset in the HTML falls after the tags are removed,
        /// by wrapping it in marker strings before stripping.
        /// </summary>
        private void HighlightWord(int position, int length)
        {
            if ((position >= 0) && (length > 0))
            {
                // The end marker goes in first so that position still points at the word's start
                // for the next insert.
                string content = _htmlTextToCheck.Insert(position + length, "{{/}}");
                content = content.Insert(position, "{{}}");

                // Removes every tag. For example, "<b>Helo</b> world" with position 3 and length 4
                // becomes "{{}}Helo{{/}} world".
                content = Regex.Replace(content, "<[^>]+>", string.Empty, RegexOptions.Singleline);
                int spos = content.IndexOf("{{}}");
                // The start marker still sits before the end marker, so its length is subtracted:
                // in the example spos is 0 and epos is 8 - 4 = 4.
                int epos = content.IndexOf("{{/}}") - "{{}}".Length;

                content = content.Replace("{{/}}", string.Empty);
                // After the markers are removed, the example reads "Helo world", and the range 0
                // to 4 covers "Helo".
                content = content.Replace("{{}}", string.Empty);



                TextToSpellCheckControl.Text = content;

                if (_isDialogLoaded)
                {
                    _needPostponeSelect = false;
                    int len = epos - spos;
                    // Selects only when the range lies inside the displayed text.
                    if (spos >= 0 && spos < TextToSpellCheckControl.Text.Length && spos + len <= TextToSpellCheckControl.Text.Length)
                    {
                        TextToSpellCheckControl.Select(spos, len);
                    }
                }
                else
                {
                    _needPostponeSelect = true;
                    _postponeSelectStart = spos;
                    // Kept until Load, which first refills the box through ApplyText and then
                    // applies this range.
                    _postponeSelectLength = epos - spos;
                }
            }
            else
            {
                string text = _htmlTextToCheck;
                text = Regex.Replace(text, "<[^>]+>", string.Empty, RegexOptions.Singleline);
                TextToSpellCheckControl.Text = text;
            }
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SpellCheckerForm));
            TextToSpellCheckControl = new RichTextBox();
            WordNotInDictionaryControl = new MyTextEdit();
            ChangeToControl = new MyTextEdit();
            CmdCancel = new MySimpleButton();
            label2 = new MyLabelControl();
            label3 = new MyLabelControl();
            label4 = new MyLabelControl();
            CmdIgnore = new MySimpleButton();
            CmdAdd = new MySimpleButton();
            CmdIgnoreAll = new MySimpleButton();
            CmdChange = new MySimpleButton();
            CmdChangeAll = new MySimpleButton();
            CmdOK = new MySimpleButton();
            StandardToolTip = new ToolTip(components);
            SuggestionListControl = new MyListBoxControl();
            panelControl2 = new MyPanelControl();
            myThinBorderPanel1 = new MyThinBorderPanel();
            formBottomPanel1 = new FormBottomPanel();
            ((ISupportInitialize)WordNotInDictionaryControl.Properties).BeginInit();
            ((ISupportInitialize)ChangeToControl.Properties).BeginInit();
            ((ISupportInitialize)SuggestionListControl).BeginInit();
            ((ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            myThinBorderPanel1.SuspendLayout();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // TextToSpellCheckControl
            // 
            resources.ApplyResources(TextToSpellCheckControl, "TextToSpellCheckControl");
            TextToSpellCheckControl.BackColor = System.Drawing.SystemColors.Window;
            TextToSpellCheckControl.BorderStyle = BorderStyle.None;
            TextToSpellCheckControl.DetectUrls = false;
            TextToSpellCheckControl.HideSelection = false;
            TextToSpellCheckControl.Name = "TextToSpellCheckControl";
            TextToSpellCheckControl.ReadOnly = true;
            TextToSpellCheckControl.TabStop = false;
            StandardToolTip.SetToolTip(TextToSpellCheckControl, resources.GetString("TextToSpellCheckControl.ToolTip"));
            // 
            // WordNotInDictionaryControl
            // 
            resources.ApplyResources(WordNotInDictionaryControl, "WordNotInDictionaryControl");
            WordNotInDictionaryControl.Name = "WordNotInDictionaryControl";
            WordNotInDictionaryControl.Properties.AccessibleDescription = resources.GetString("WordNotInDictionaryControl.Properties.AccessibleDescription");
            WordNotInDictionaryControl.Properties.AccessibleName = resources.GetString("WordNotInDictionaryControl.Properties.AccessibleName");
            WordNotInDictionaryControl.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("WordNotInDictionaryControl.Properties.Appearance.Font");
            WordNotInDictionaryControl.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("WordNotInDictionaryControl.Properties.Appearance.GradientMode");
            WordNotInDictionaryControl.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("WordNotInDictionaryControl.Properties.Appearance.Image");
            WordNotInDictionaryControl.Properties.Appearance.Options.UseFont = true;
            WordNotInDictionaryControl.Properties.AutoHeight = (bool)resources.GetObject("WordNotInDictionaryControl.Properties.AutoHeight");
            WordNotInDictionaryControl.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("WordNotInDictionaryControl.Properties.Mask.AutoComplete");
            WordNotInDictionaryControl.Properties.Mask.BeepOnError = (bool)resources.GetObject("WordNotInDictionaryControl.Properties.Mask.BeepOnError");
            WordNotInDictionaryControl.Properties.Mask.EditMask = resources.GetString("WordNotInDictionaryControl.Properties.Mask.EditMask");
            WordNotInDictionaryControl.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("WordNotInDictionaryControl.Properties.Mask.IgnoreMaskBlank");
            WordNotInDictionaryControl.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("WordNotInDictionaryControl.Properties.Mask.MaskType");
            WordNotInDictionaryControl.Properties.Mask.PlaceHolder = (char)resources.GetObject("WordNotInDictionaryControl.Properties.Mask.PlaceHolder");
            WordNotInDictionaryControl.Properties.Mask.SaveLiteral = (bool)resources.GetObject("WordNotInDictionaryControl.Properties.Mask.SaveLiteral");
            WordNotInDictionaryControl.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("WordNotInDictionaryControl.Properties.Mask.ShowPlaceHolders");
            WordNotInDictionaryControl.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("WordNotInDictionaryControl.Properties.Mask.UseMaskAsDisplayFormat");
            WordNotInDictionaryControl.Properties.NullValuePrompt = resources.GetString("WordNotInDictionaryControl.Properties.NullValuePrompt");
            WordNotInDictionaryControl.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("WordNotInDictionaryControl.Properties.NullValuePromptShowForEmptyValue");
            WordNotInDictionaryControl.Properties.ReadOnly = true;
            WordNotInDictionaryControl.TabStop = false;
            StandardToolTip.SetToolTip(WordNotInDictionaryControl, resources.GetString("WordNotInDictionaryControl.ToolTip"));
            // 
            // ChangeToControl
            // 
            resources.ApplyResources(ChangeToControl, "ChangeToControl");
            ChangeToControl.Name = "ChangeToControl";
            ChangeToControl.Properties.AccessibleDescription = resources.GetString("ChangeToControl.Properties.AccessibleDescription");
            ChangeToControl.Properties.AccessibleName = resources.GetString("ChangeToControl.Properties.AccessibleName");
            ChangeToControl.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("ChangeToControl.Properties.Appearance.Font");
            ChangeToControl.Properties.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("ChangeToControl.Properties.Appearance.GradientMode");
            ChangeToControl.Properties.Appearance.Image = (System.Drawing.Image)resources.GetObject("ChangeToControl.Properties.Appearance.Image");
            ChangeToControl.Properties.Appearance.Options.UseFont = true;
            ChangeToControl.Properties.AutoHeight = (bool)resources.GetObject("ChangeToControl.Properties.AutoHeight");
            ChangeToControl.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("ChangeToControl.Properties.Mask.AutoComplete");
            ChangeToControl.Properties.Mask.BeepOnError = (bool)resources.GetObject("ChangeToControl.Properties.Mask.BeepOnError");
            ChangeToControl.Properties.Mask.EditMask = resources.GetString("ChangeToControl.Properties.Mask.EditMask");
            ChangeToControl.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("ChangeToControl.Properties.Mask.IgnoreMaskBlank");
            ChangeToControl.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("ChangeToControl.Properties.Mask.MaskType");
            ChangeToControl.Properties.Mask.PlaceHolder = (char)resources.GetObject("ChangeToControl.Properties.Mask.PlaceHolder");
            ChangeToControl.Properties.Mask.SaveLiteral = (bool)resources.GetObject("ChangeToControl.Properties.Mask.SaveLiteral");
            ChangeToControl.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("ChangeToControl.Properties.Mask.ShowPlaceHolders");
            ChangeToControl.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("ChangeToControl.Properties.Mask.UseMaskAsDisplayFormat");
            ChangeToControl.Properties.NullValuePrompt = resources.GetString("ChangeToControl.Properties.NullValuePrompt");
            ChangeToControl.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("ChangeToControl.Properties.NullValuePromptShowForEmptyValue");
            StandardToolTip.SetToolTip(ChangeToControl, resources.GetString("ChangeToControl.ToolTip"));
            ChangeToControl.TextChanged += new EventHandler(ChangeToControl_TextChanged);
            // 
            // CmdCancel
            // 
            resources.ApplyResources(CmdCancel, "CmdCancel");
            CmdCancel.Appearance.Font = (System.Drawing.Font)resources.GetObject("CmdCancel.Appearance.Font");
            CmdCancel.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("CmdCancel.Appearance.GradientMode");
            CmdCancel.Appearance.Image = (System.Drawing.Image)resources.GetObject("CmdCancel.Appearance.Image");
            CmdCancel.Appearance.Options.UseFont = true;
            CmdCancel.DialogResult = DialogResult.Cancel;
            CmdCancel.Name = "CmdCancel";
            StandardToolTip.SetToolTip(CmdCancel, resources.GetString("CmdCancel.ToolTip"));
            CmdCancel.Click += new EventHandler(CmdCancel_Click);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("label2.Appearance.DisabledImage");
            label2.Appearance.Font = (System.Drawing.Font)resources.GetObject("label2.Appearance.Font");
            label2.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("label2.Appearance.GradientMode");
            label2.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("label2.Appearance.HoverImage");
            label2.Appearance.Image = (System.Drawing.Image)resources.GetObject("label2.Appearance.Image");
            label2.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("label2.Appearance.PressedImage");
            label2.Name = "label2";
            StandardToolTip.SetToolTip(label2, resources.GetString("label2.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("label3.Appearance.DisabledImage");
            label3.Appearance.Font = (System.Drawing.Font)resources.GetObject("label3.Appearance.Font");
            label3.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("label3.Appearance.GradientMode");
            label3.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("label3.Appearance.HoverImage");
            label3.Appearance.Image = (System.Drawing.Image)resources.GetObject("label3.Appearance.Image");
            label3.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("label3.Appearance.PressedImage");
            label3.Name = "label3";
            StandardToolTip.SetToolTip(label3, resources.GetString("label3.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("label4.Appearance.DisabledImage");
            label4.Appearance.Font = (System.Drawing.Font)resources.GetObject("label4.Appearance.Font");
            label4.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("label4.Appearance.GradientMode");
            label4.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("label4.Appearance.HoverImage");
            label4.Appearance.Image = (System.Drawing.Image)resources.GetObject("label4.Appearance.Image");
            label4.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("label4.Appearance.PressedImage");
            label4.Name = "label4";
            StandardToolTip.SetToolTip(label4, resources.GetString("label4.ToolTip"));
            // 
            // CmdIgnore
            // 
            resources.ApplyResources(CmdIgnore, "CmdIgnore");
            CmdIgnore.Appearance.Font = (System.Drawing.Font)resources.GetObject("CmdIgnore.Appearance.Font");
            CmdIgnore.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("CmdIgnore.Appearance.GradientMode");
            CmdIgnore.Appearance.Image = (System.Drawing.Image)resources.GetObject("CmdIgnore.Appearance.Image");
            CmdIgnore.Appearance.Options.UseFont = true;
            CmdIgnore.Name = "CmdIgnore";
            StandardToolTip.SetToolTip(CmdIgnore, resources.GetString("CmdIgnore.ToolTip"));
            CmdIgnore.Click += new EventHandler(CmdIgnore_Click);
            // 
            // CmdAdd
            // 
            resources.ApplyResources(CmdAdd, "CmdAdd");
            CmdAdd.Appearance.Font = (System.Drawing.Font)resources.GetObject("CmdAdd.Appearance.Font");
            CmdAdd.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("CmdAdd.Appearance.GradientMode");
            CmdAdd.Appearance.Image = (System.Drawing.Image)resources.GetObject("CmdAdd.Appearance.Image");
            CmdAdd.Appearance.Options.UseFont = true;
            CmdAdd.Name = "CmdAdd";
            StandardToolTip.SetToolTip(CmdAdd, resources.GetString("CmdAdd.ToolTip"));
            CmdAdd.Click += new EventHandler(CmdAdd_Click);
            // 
            // CmdIgnoreAll
            // 
            resources.ApplyResources(CmdIgnoreAll, "CmdIgnoreAll");
            CmdIgnoreAll.Appearance.Font = (System.Drawing.Font)resources.GetObject("CmdIgnoreAll.Appearance.Font");
            CmdIgnoreAll.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("CmdIgnoreAll.Appearance.GradientMode");
            CmdIgnoreAll.Appearance.Image = (System.Drawing.Image)resources.GetObject("CmdIgnoreAll.Appearance.Image");
            CmdIgnoreAll.Appearance.Options.UseFont = true;
            CmdIgnoreAll.Name = "CmdIgnoreAll";
            StandardToolTip.SetToolTip(CmdIgnoreAll, resources.GetString("CmdIgnoreAll.ToolTip"));
            CmdIgnoreAll.Click += new EventHandler(CmdIgnoreAll_Click);
            // 
            // CmdChange
            // 
            resources.ApplyResources(CmdChange, "CmdChange");
            CmdChange.Appearance.Font = (System.Drawing.Font)resources.GetObject("CmdChange.Appearance.Font");
            CmdChange.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("CmdChange.Appearance.GradientMode");
            CmdChange.Appearance.Image = (System.Drawing.Image)resources.GetObject("CmdChange.Appearance.Image");
            CmdChange.Appearance.Options.UseFont = true;
            CmdChange.Name = "CmdChange";
            StandardToolTip.SetToolTip(CmdChange, resources.GetString("CmdChange.ToolTip"));
            CmdChange.Click += new EventHandler(CmdChange_Click);
            // 
            // CmdChangeAll
            // 
            resources.ApplyResources(CmdChangeAll, "CmdChangeAll");
            CmdChangeAll.Appearance.Font = (System.Drawing.Font)resources.GetObject("CmdChangeAll.Appearance.Font");
            CmdChangeAll.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("CmdChangeAll.Appearance.GradientMode");
            CmdChangeAll.Appearance.Image = (System.Drawing.Image)resources.GetObject("CmdChangeAll.Appearance.Image");
            CmdChangeAll.Appearance.Options.UseFont = true;
            CmdChangeAll.Name = "CmdChangeAll";
            StandardToolTip.SetToolTip(CmdChangeAll, resources.GetString("CmdChangeAll.ToolTip"));
            CmdChangeAll.Click += new EventHandler(CmdChangeAll_Click);
            // 
            // CmdOK
            // 
            resources.ApplyResources(CmdOK, "CmdOK");
            CmdOK.Appearance.Font = (System.Drawing.Font)resources.GetObject("CmdOK.Appearance.Font");
            CmdOK.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("CmdOK.Appearance.GradientMode");
            CmdOK.Appearance.Image = (System.Drawing.Image)resources.GetObject("CmdOK.Appearance.Image");
            CmdOK.Appearance.Options.UseFont = true;
            CmdOK.DialogResult = DialogResult.OK;
            CmdOK.Name = "CmdOK";
            StandardToolTip.SetToolTip(CmdOK, resources.GetString("CmdOK.ToolTip"));
            CmdOK.Click += new EventHandler(cmdOK_Click);
            // 
            // SuggestionListControl
            // 
            resources.ApplyResources(SuggestionListControl, "SuggestionListControl");
            SuggestionListControl.Appearance.Font = (System.Drawing.Font)resources.GetObject("SuggestionListControl.Appearance.Font");
            SuggestionListControl.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("SuggestionListControl.Appearance.GradientMode");
            SuggestionListControl.Appearance.Image = (System.Drawing.Image)resources.GetObject("SuggestionListControl.Appearance.Image");
            SuggestionListControl.Appearance.Options.UseFont = true;
            SuggestionListControl.Name = "SuggestionListControl";
            StandardToolTip.SetToolTip(SuggestionListControl, resources.GetString("SuggestionListControl.ToolTip1"));
            SuggestionListControl.SelectedIndexChanged += new EventHandler(SuggestionListControl_SelectedIndexChanged);
            SuggestionListControl.DoubleClick += new EventHandler(SuggestionListControl_DoubleClick);
            // 
            // panelControl2
            // 
            resources.ApplyResources(panelControl2, "panelControl2");
            panelControl2.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("panelControl2.Appearance.BackColor");
            panelControl2.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("panelControl2.Appearance.GradientMode");
            panelControl2.Appearance.Image = (System.Drawing.Image)resources.GetObject("panelControl2.Appearance.Image");
            panelControl2.Appearance.Options.UseBackColor = true;
            panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl2.Controls.Add(myThinBorderPanel1);
            panelControl2.Controls.Add(SuggestionListControl);
            panelControl2.Controls.Add(CmdChangeAll);
            panelControl2.Controls.Add(CmdChange);
            panelControl2.Controls.Add(WordNotInDictionaryControl);
            panelControl2.Controls.Add(label3);
            panelControl2.Controls.Add(CmdIgnoreAll);
            panelControl2.Controls.Add(label4);
            panelControl2.Controls.Add(ChangeToControl);
            panelControl2.Controls.Add(label2);
            panelControl2.Controls.Add(CmdAdd);
            panelControl2.Controls.Add(CmdIgnore);
            panelControl2.Name = "panelControl2";
            StandardToolTip.SetToolTip(panelControl2, resources.GetString("panelControl2.ToolTip"));
            // 
            // myThinBorderPanel1
            // 
            resources.ApplyResources(myThinBorderPanel1, "myThinBorderPanel1");
            myThinBorderPanel1.Controls.Add(TextToSpellCheckControl);
            myThinBorderPanel1.Name = "myThinBorderPanel1";
            StandardToolTip.SetToolTip(myThinBorderPanel1, resources.GetString("myThinBorderPanel1.ToolTip"));
            // 
            // formBottomPanel1
            // 
            resources.ApplyResources(formBottomPanel1, "formBottomPanel1");
            formBottomPanel1.Controls.Add(CmdCancel);
            formBottomPanel1.Controls.Add(CmdOK);
            formBottomPanel1.MaximumSize = new System.Drawing.Size(8192, 46);
            formBottomPanel1.MinimumSize = new System.Drawing.Size(0, 46);
            formBottomPanel1.Name = "formBottomPanel1";
            StandardToolTip.SetToolTip(formBottomPanel1, resources.GetString("formBottomPanel1.ToolTip"));
            // 
            // SpellCheckerForm
            // 
            AcceptButton = CmdChange;
            resources.ApplyResources(this, "$this");
            Appearance.Font = (System.Drawing.Font)resources.GetObject("SpellCheckerForm.Appearance.Font");
            Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("SpellCheckerForm.Appearance.GradientMode");
            Appearance.Image = (System.Drawing.Image)resources.GetObject("SpellCheckerForm.Appearance.Image");
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = CmdCancel;
            Controls.Add(panelControl2);
            Controls.Add(formBottomPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SpellCheckerForm";
            ShowInTaskbar = false;
            StandardToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            FormClosing += new FormClosingEventHandler(SpellCheckerForm_FormClosing);
            Load += new EventHandler(SpellCheckerForm_Load);
            ((ISupportInitialize)WordNotInDictionaryControl.Properties).EndInit();
            ((ISupportInitialize)ChangeToControl.Properties).EndInit();
            ((ISupportInitialize)SuggestionListControl).EndInit();
            ((ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            panelControl2.PerformLayout();
            myThinBorderPanel1.ResumeLayout(false);
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region Event Handling

        private void SpellCheckerForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // The title must contain the placeholder or stay unchanged, and SpellCulture must
                // be set before the form loads, because it is dereferenced here.
                CenterToParent();

                this.Text = this.Text.Replace("{LanguageCode2}", this.SpellCulture.TwoLetterISOLanguageName.ToUpperInvariant());

                PerformUpdateUI();

                // Refilling the text clears the selection, so the postponed range is applied only
                // after this.
                ApplyText();

                if (_needPostponeSelect)
                {
                    _needPostponeSelect = false;
                    if (_postponeSelectStart >= 0 && _postponeSelectStart < TextToSpellCheckControl.Text.Length && _postponeSelectStart + _postponeSelectLength <= TextToSpellCheckControl.Text.Length)
                    {
                        TextToSpellCheckControl.Select(_postponeSelectStart, _postponeSelectLength);
                    }
                }

                // From now on, SetWordInQuestion selects at once.
                _isDialogLoaded = true;

                if (SuggestionListControl.Items.Count > 0)
                {
                    // Selecting the first suggestion and running the handler copies it into the
                    // change box, so Change and Change All start out enabled.
                    SuggestionListControl.SelectedIndex = 0;
                    SuggestionListControl_SelectedIndexChanged(null, null);
                }

            }
        }

        private void SpellCheckerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.WantClose)
            {
                e.Cancel = false;
                // Cleared so that later highlights are postponed until the next Load.
                _isDialogLoaded = false;
                // A close by Cancel, by the window's close box or by Escape reaches this branch
                // with Cancel or None. If a listener exists, it is told through ButtonPressed with
                // AdvancedDialogResult set to None.
                if ((this.DialogResult == System.Windows.Forms.DialogResult.Cancel) || (this.DialogResult == System.Windows.Forms.DialogResult.None))
                {
                    if (this.ButtonPressed != null)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        _advancedDialogResult = SpellCheckerAdvancedDialogResult.None;

                        this.ButtonPressed(sender, e);
                    }
                }
            }
            else
            {
                this.WantClose = true;
                // The first close request while WantClose is false is cancelled.
                e.Cancel = true;
            }
        }

        private void SuggestionListControl_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (this.SuggestionListControl.SelectedItems.Count > 0)
            {
                // Copies the first selected suggestion into the change box, which also raises
                // TextChanged there.
                this.ChangeToControl.Text = (string)this.SuggestionListControl.SelectedItems[0];
            }
            PerformUpdateUI();
        }

        private void ChangeToControl_TextChanged(object sender, EventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Records the action and reports it either to ButtonPressed listeners or, when there are
        /// none, by setting DialogResult to OK. The other action buttons follow the same pattern.
        /// </summary>
        private void CmdAdd_Click(object sender, EventArgs e)
        {
            _advancedDialogResult = SpellCheckerAdvancedDialogResult.Add;
            // For Add, ChangeToWord carries the questioned word itself rather than a replacement.
            _changeToWord = WordNotInDictionaryControl.Text;
            if (ButtonPressed != null)
            {
                this.ButtonPressed(sender, e);
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void CmdIgnore_Click(object sender, EventArgs e)
        {
            _advancedDialogResult = SpellCheckerAdvancedDialogResult.Ignore;
            if (ButtonPressed != null)
            {
                this.ButtonPressed(sender, e);
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void CmdIgnoreAll_Click(object sender, EventArgs e)
        {
            _advancedDialogResult = SpellCheckerAdvancedDialogResult.IgnoreAll;
            if (ButtonPressed != null)
            {
                this.ButtonPressed(sender, e);
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void CmdChange_Click(object sender, EventArgs e)
        {
            _advancedDialogResult = SpellCheckerAdvancedDialogResult.Change;
            // Takes the replacement from the editable box, so text typed by the user is used as
            // well as a picked suggestion.
            _changeToWord = ChangeToControl.Text;
            if (ButtonPressed != null)
            {
                this.ButtonPressed(sender, e);
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void CmdChangeAll_Click(object sender, EventArgs e)
        {
            _advancedDialogResult = SpellCheckerAdvancedDialogResult.ChangeAll;
            _changeToWord = ChangeToControl.Text;
            if (ButtonPressed != null)
            {
                this.ButtonPressed(sender, e);
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
        /// <summary>
        /// Commits the clicked suggestion as a Change directly, bypassing the change box and the
        /// button enable rules.
        /// </summary>
        private void SuggestionListControl_DoubleClick(object sender, EventArgs e)
        {
            if (this.SuggestionListControl.SelectedItems.Count > 0)
            {
                _advancedDialogResult = SpellCheckerAdvancedDialogResult.Change;
                _changeToWord = (string)this.SuggestionListControl.SelectedItems[0];
                if (ButtonPressed != null)
                {
                    this.ButtonPressed(sender, e);
                }
                else
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }

        #endregion

        /// <summary>
        /// The button's DialogResult is Cancel, so the close handler treats this close as a cancel.
        /// </summary>
        private void CmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The button's DialogResult is OK, so the close handler skips the cancel notification.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
