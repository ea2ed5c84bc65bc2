/*
 * Hosts a browser-based HTML editor inside a panel and exposes the editor's content as the
 * control's value and text. When the handle is first created outside design mode, initialize
 * builds the browser through HtmlEditorBrowserHelper. Page script later reports readiness, text
 * changes and font changes back through HandleInitialized, HandleTextChanged and FontsChanged.
 * Text and Language2 values written before the browser and the page editor are both ready are held
 * in fields. checkHandlePreInitText replays them after initialize, after the browser initializes
 * and after the page reports it is initialized.
 */
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using EltaTor.WinForms.Common;
    using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor.EditorBrowser;
    using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor.EditorBrowserScriptCommunication;
    using NorvoFen.ExtendedControls.Core;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
    using NorvoFen.RuntimeGui.MiscControls;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
    using NorvoFen.RuntimeGui.Progress;
    using Newtonsoft.Json;
    using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlEditorToolbarButtons;

    public class BrowserBasedHtmlEditor : HtmlEditorHolderPanel, IModifyAware, IGetSetValue
    {
        /// <summary>
        /// Set when the editor's reported text differs from the text last written through
        /// ControlValue, and cleared on every such write once the editor is ready.
        /// </summary>
        private bool _isModified;
        /// <summary>
        /// The last text sent to the editor, which HandleTextChanged compares reported text
        /// against.
        /// </summary>
        private string? _initialText;
        private bool _isInitialized;
        /// <summary>
        /// Set only by HandleInitialized, when page script reports that the editor is ready;
        /// _isInitialized and the browser flag alone are not enough to read or write text.
        /// </summary>
        private bool _editorInitialized;
        /// <summary>
        /// Text and second-language value written before the editor was ready; each is cleared when
        /// it is replayed.
        /// </summary>
        private string? _preInitText;
        private string? _preInitLanguage2;

        private System.ComponentModel.IContainer? components = null;

        public BrowserBasedHtmlEditor()
        {
            this.InitializeComponent();
        }

        public int ArticleID { get; set; }

        [DefaultValue(false)]
        public bool MinimalEditor { get; set; }

        public WebStyleFieldDefinitionBase? FieldDefinition { get; set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            if (DesignModeHelper.IsDesignMode == false)
            {
                this.initialize();
            }
        }

        /// <summary>
        /// Runs once per instance, and the guard keeps a recreated handle from building a second
        /// browser. BrowserInfo stays null until this has run, which is why every ready check tests
        /// _isInitialized first.
        /// </summary>
        private void initialize()
        {
            if (_isInitialized == true)
            {
                return;
            }

            var parentForm = this.FindForm();

            this.BrowserInfo = HtmlEditorBrowserHelper.CreateAndBind(this, parentForm, this, false, this.ArticleID, this.MinimalEditor, this.FieldDefinition);
            // This is a second handler on the same event. The helper's own handler also sets the
            // flag, and this one adds the replay of pending values.
            this.BrowserInfo.Browser.IsBrowserInitializedChanged += (_, _) =>
            {
                this.BrowserInfo.IsBrowserInitialized = true;
                this.checkHandlePreInitText();
            };

            HtmlEditorBrowserHelper.BindDevToolsF12(this, parentForm);

            if (parentForm != null)
            {
                parentForm.KeyPreview = true;
            }

            _isInitialized = true;

            this.checkHandlePreInitText();
        }

        /// <summary>
        /// Each pending field is cleared before it is written, because the setters store the value
        /// again when the editor is still not ready. For example, text set before load survives the
        /// first two calls and reaches the page only on the call from HandleInitialized. An empty
        /// pending value is not replayed.
        /// </summary>
        private void checkHandlePreInitText()
        {
            if (!string.IsNullOrEmpty(_preInitText))
            {
                var toSet = _preInitText;
                _preInitText = null;

                ((IGetSetValue)this).ControlValue = toSet;
            }

            if (!string.IsNullOrEmpty(_preInitLanguage2))
            {
                var toSet = _preInitLanguage2;
                _preInitLanguage2 = null;

                this.Language2 = toSet;
            }
        }

        #region IModifyAware

        bool IModifyAware.IsModified
        {
            get => _isModified;
            set => _isModified = value;
        }

        #endregion

        public bool IsModified
        {
            get => _isModified;
            set => _isModified = value;
        }

        #region IGetSetValue

        object? IGetSetValue.ControlValue
        {
            get
            {
                // Before the editor is ready, the getter returns the pending text, so a value set
                // early reads back unchanged.
                if (_isInitialized && this.BrowserInfo.IsBrowserInitialized && _editorInitialized)
                {
                    var result = string.Empty;

                    BackgroundWorkerLongProgressGuiParameters parms = new BackgroundWorkerLongProgressGuiParameters();
                    parms.OwnerForm = this;
                    // The worker calls the page function getText and waits for it; a progress
                    // window appears only if the call runs longer than the default delay.
                    parms.Worker = (_, _) => result = new HtmlEditorGetSetScriptCommunicator(this).CallScriptFunction("getText", "{}");
                    parms.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                    parms.UseWaitCursor = false;
                    parms.Text = "Ermittle Text…";

                    // The block is empty, and result is read as soon as the progress object is
                    // disposed, so the worker's assignment is expected to be finished by then.
                    using (new BackgroundWorkerLongProgressGui(parms))
                    {
                    }

                    return result ?? string.Empty;
                }

                return _preInitText ?? string.Empty;
            }
            set
            {
                if (_isInitialized && this.BrowserInfo.IsBrowserInitialized && _editorInitialized)
                {
                    // The text is recorded and the modified flag cleared before sending, so the
                    // page's echo of the same text leaves IsModified false.
                    _initialText = value?.ToString();
                    _isModified = false;
                    var text = value?.ToString() ?? string.Empty;
                    new HtmlEditorGetSetScriptCommunicator(this).CallScriptProcedure("setText", JsonConvert.SerializeObject(new { text = text }));
                }
                else
                {
                    var text = value?.ToString() ?? string.Empty;
                    _preInitText = text;
                }
            }
        }

        /// <summary>
        /// Text is routed through ControlValue, so reading it may call into the page, and null is
        /// written as an empty string.
        /// </summary>
        public override string Text
        {
            get => ((IGetSetValue)this).ControlValue?.ToString() ?? string.Empty;
            set => ((IGetSetValue)this).ControlValue = value ?? string.Empty;
        }

        internal HtmlEditorBrowserInstanceInformation BrowserInfo { get; private set; }

        #endregion

        /// <summary>
        /// This property is write-only. It follows the same defer-until-ready rule as ControlValue
        /// and sends setLanguage2 with the value in a text property.
        /// </summary>
        public string Language2
        {
            set
            {
                if (_isInitialized && this.BrowserInfo.IsBrowserInitialized && _editorInitialized)
                {
                    new HtmlEditorGetSetScriptCommunicator(this).CallScriptProcedure("setLanguage2", JsonConvert.SerializeObject(new { text = value ?? string.Empty }));
                }
                else
                {
                    _preInitLanguage2 = value ?? string.Empty;
                }
            }
        }

        public bool FontsChanged { get; set; }

        #region Supplementary Api

        /// <summary>
        /// For example, after setting "&lt;p&gt;a&lt;/p&gt;", a report of "&lt;p&gt;a&lt;/p&gt;"
        /// keeps IsModified false, while "&lt;p&gt;ab&lt;/p&gt;" sets it true. The comparison is
        /// ordinal and case-sensitive.
        /// </summary>
        public void HandleTextChanged(string text)
        {
            _isModified = !string.Equals(text, _initialText);
        }

        /// <summary>
        /// The script communicator calls this on the control's thread. Setting the last ready
        /// condition lets pending text and language reach the page now.
        /// </summary>
        public void HandleInitialized()
        {
            _editorInitialized = true;
            this.checkHandlePreInitText();
        }

        #endregion

        public void SetAdditionalToolBarButtons(PreparedEditorToolBarButton[] preparedToolBarButtons)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "ImageSelectionFromUnsplashControl";
            this.Size = new System.Drawing.Size(480, 410);
            this.ResumeLayout(false);
        }
    }
}
