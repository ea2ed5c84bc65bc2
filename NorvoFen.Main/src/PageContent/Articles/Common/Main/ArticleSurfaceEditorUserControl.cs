/*
 * Builds a panel of editor controls from a list of field definitions and moves values between
 * those controls and the article being edited. Connect must run first: it stores the owner and
 * provider, takes the fields from a parent group's children or else from the article style, and
 * creates the controls. It then builds the layout and exchange lists from the same creation infos.
 * OnLoad creates the layout engine and runs any stored postponed exchange. Every exchange records
 * that the controls have been filled once. Height requests from the layout engine either grow the
 * owning form's host control or fit this control to its children inside a scrollable parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Common.Creation;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Layouting;
using NorvoFen.Main.PageContent.Articles.NonVisuals;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeGui.MiscControls;
using EltaTor.Common;
using ExpressionEvaluator;
using NorvoFen.CommonInterfaces;

namespace NorvoFen.Main.PageContent.Articles.Common.Main
{
    public class ArticleSurfaceEditorUserControl : DevExpressXtraUserControlBase, IPseudoLayoutEngineHost, IControlsCreationHost, IDataExchangeHost, IModifyAware, IFieldLayoutSimpleExpressionEvaluator
    {
        /// <summary>
        /// Read once, when the type is first used, from the wantPaintDesignFrames app setting; it
        /// lets the dashed frame in OnPaint appear outside the designer too.
        /// </summary>
        private static readonly bool WantPaintFrameCore = ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["wantPaintDesignFrames"]);

        /// <summary>
        /// Created only outside design mode, so it stays null in the designer; Connect hands it to
        /// every created field.
        /// </summary>
        private readonly MyToolTipController _toolTipController;
        /// <summary>
        /// False until the first exchange finishes. Each exchange passes the current value in its
        /// context and then sets it, so only the first exchange sees false.
        /// </summary>
        private bool _controlsInitialized;
        private FieldCreationInformationCollection _creationInformations;
        private string _debugName;
        private ItemExchangeInformationCollection _exchangeInformations;
        private WebStyleFieldDefinitionBase[] _fieldDefinitions;
        private bool _insideApplyDesignModeColor;
        /// <summary>
        /// Set once controls are created and passed to each field's IntelligentGetFieldValue.
        /// </summary>
        private bool _isCreated;
        private bool _isModified;
        private LayoutPseudoEngine _layoutEngine;
        private LayoutItemCollection _layoutItems;
        /// <summary>
        /// Null until Connect creates a new list, so RememberNonVisualArticle may only be called
        /// during or after Connect.
        /// </summary>
        private List<NonVisualArticleBase> _nonVisualPageItems;
        private IDynamicDialogPartOwner _owner;
        /// <summary>
        /// When set, the fields come from this group's children, and height requests resize this
        /// control to its children instead of the host form.
        /// </summary>
        private WebStyleFieldDefinitionStyleGroup _parentGroup;
        private PostponedDataExchangeInfo _postPonedDataExchange;
        private IDynamicDialogPartProvider _provider;
        private IArticleStyleLike _style;
        private UIOptimizedFieldDefinitionCollection _uiFieldDefinitions;
        private bool _fontsChanged;

        /// <summary>
        /// The transparent background and the tooltip controller are set up only outside the
        /// designer.
        /// </summary>
        public ArticleSurfaceEditorUserControl()
        {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
                applyDesignModeColor();
                AutoScaleMode = AutoScaleMode.None;
                _toolTipController = new MyToolTipController { NormalToolTipMaxWidth = 300 };
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasEverConnected { get; private set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HideLabels { private get; set; }

        bool IControlsCreationHost.WantHideLabels => HideLabels;

        void IControlsCreationHost.RememberNonVisualArticle(NonVisualArticleBase item)
        {
            _nonVisualPageItems.Add(item);
        }

        public void ShowInfoText(string infoText)
        {
            if (infoText.StartsWith("http://") || infoText.StartsWith("https://"))
            {
                MainHost.Instance.ShellExecute(infoText);
            }
            else if (infoText.StartsWith("www."))
            {
                MainHost.Instance.ShellExecute("http://" + infoText);
            }
            else
            {
                // Prefers the owning form's owner control, falls back to the owner's control when
                // there is no form, and passes null when there is no owner.
                var control = _owner?.OwningForm == null ? _owner?.OwningControl : _owner.OwningForm.OwnerControl;
                MainHost.Instance.MessageBoxShow(
                    control,
                    makeDotEnd(infoText),
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        WebProject IDataExchangeHost.Project => _owner.WebProject;

        public bool FontsChanged
        {
            get => _fontsChanged;
            set
            {
                _fontsChanged = value;
                // The non-short-circuit & evaluates both sides, but the owning form is only
                // flagged when an owner with an owning form exists and the value is true.
                // Resetting to false never clears the form's flag.
                if (_owner?.OwningForm != null & value)
                    _owner.OwningForm.FontsChanged = true;
            }
        }

        StringObjectDictionary IDataExchangeHost.ElementValues => _provider.Values;

        WebPage IDataExchangeHost.Page => _provider.Article?.Page;

        WebArticle IDataExchangeHost.Article => _provider?.Article;

        IArticleStyleLike IDataExchangeHost.ArticleStyle => _provider.ArticleStyle;

        bool IDataExchangeHost.IsNew => _provider.IsNew;

        string IDataExchangeHost.HeadlineText => _owner?.OwningForm?.HeadlineText;

        /// <summary>
        /// Reading combines this control's own flag with every created control that implements
        /// IModifyAware. Setting false also clears each child's flag. Setting true only sets the
        /// own flag and asks the owning form to refresh its preview.
        /// </summary>
        bool IModifyAware.IsModified
        {
            get
            {
                // _creationInformations is null before Connect, so an unconnected control reports
                // only its own flag.
                return _isModified
                    ||
                    (_creationInformations != null
                        &&
                        _creationInformations.Select(ci => ci.Control as IModifyAware).Any(
                            modifyAware => modifyAware != null && modifyAware.IsModified));
            }
            set
            {
                _isModified = value;
                if (!_isModified)
                {
                    if (_creationInformations != null)
                    {
                        foreach (FieldCreationInformation ci in _creationInformations)
                        {
                            var ma = ci.Control as IModifyAware;
                            if (ma != null)
                                ma.IsModified = value;
                        }
                    }
                }
                if (value)
                {
                    _owner?.OwningForm?.NotifyNeedUpdatePreview();
                }
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MySimpleSvgPictureColorMode? InfoTextColorMode { get; set; }

        /// <summary>
        /// The width is kept on the owner so that controls sharing an owner share one value.
        /// Without an owner it reads 0 and writes are dropped.
        /// </summary>
        int IPseudoLayoutEngineHost.WidestLabelWidth
        {
            get => _owner?.WidestLabelWidth ?? 0;
            set
            {
                if (_owner != null)
                    _owner.WidestLabelWidth = value;
            }
        }

        /// <summary>
        /// Caches the owning control's name on first read. A null result is not cached, so the name
        /// is looked up again on the next read.
        /// </summary>
        string IPseudoLayoutEngineHost.DebugName => _debugName ?? (_debugName = _owner?.OwningControl?.Name);

        public event EventHandler<MinHeightOfHostControlSetEventArgs> MinHeightOfHostControlSet;

        /// <summary>
        /// Called by the layout engine with the height its items need.
        /// </summary>
        void IPseudoLayoutEngineHost.SetMinHeightOfHostControl(int value)
        {
            // Only a top-level control (no parent group), whose owner is absent or allows it, may
            // resize the host. Nested or disallowed controls take the else branch.
            if (_parentGroup == null && (_owner == null || _owner.AllowChangeHeightOfHostControl))
            {
                bool success = false;

                // The host only ever grows; a request at or below the current Height leaves sizes
                // unchanged and reports success as false.
                if (Height < value)
                {
                    var ownerForm = _owner?.OwningForm;
                    if (ownerForm != null)
                    {
                        if (ownerForm.CanAdjustControlHeight)
                        {
                            bool top = Anchor.HasFlag(AnchorStyles.Top);
                            bool bottom = Anchor.HasFlag(AnchorStyles.Bottom);

                            // At least one vertical anchor is required, because the height
                            // difference is applied to the host and must carry through to this
                            // control.
                            if (!top && !bottom)
                                throw new ZpMainException("Docking must be at least top or bottom.");

                            // Example: Height 200, value 260 and AdditionalHeightDeltaAdd 10 give
                            // a diff of 70. A 400-pixel host becomes 470 pixels, and its minimum
                            // height is also set to 470.
                            int diff = value - Height + _owner.AdditionalHeightDeltaAdd;
                            int newValue = ownerForm.OwnerControl.Height + diff;
                            ownerForm.OwnerControl.MinimumSize = new Size(ownerForm.OwnerControl.MinimumSize.Width, newValue);
                            // Widening MaximumSize keeps WinForms from clamping the new Height to
                            // an earlier, smaller maximum.
                            ownerForm.OwnerControl.MaximumSize = new Size(4096, 4096);
                            ownerForm.OwnerControl.Height = newValue;
                            success = true;
                        }
                    }
                }

                // Raised on every top-level call, whether or not the host grew. The handler is
                // copied to a local first, so a concurrent unsubscribe can't null it between the
                // check and the call.
                EventHandler<MinHeightOfHostControlSetEventArgs> ee = MinHeightOfHostControlSet;
                ee?.Invoke(this, new MinHeightOfHostControlSetEventArgs(success, value));
            }
            else
            {
                // In the nested case the requested value is ignored.
                var smc = Parent as MyScrollableControl;
                if (smc != null)
                {
                    // Height becomes the lowest child's Bottom. With no children, DefaultIfEmpty
                    // yields a null element, which maps to 0.
                    Height = Controls.Cast<Control>().DefaultIfEmpty().Max(y => y?.Bottom ?? 0);
                    if (smc.VerticalScroll.Visible)
                    {
                        // Leaves room for the parent's vertical scrollbar plus a further 12
                        // pixels; a parent 500 wide with a 17-pixel scrollbar gives 471.
                        Width = smc.Width - SystemInformation.VerticalScrollBarWidth - 12;
                    }
                }
            }
        }

        ScrollableControl IPseudoLayoutEngineHost.OwningControl => this;

        public bool NoLabels => _owner?.NoLabels ?? false;

        /// <summary>
        /// Unlike EnforceLayout this has no null check, so it relies on OnLoad having already
        /// created the engine.
        /// </summary>
        void IPseudoLayoutEngineHost.NotifyNeedLayout()
        {
            _layoutEngine.PerformLayout();
        }

        /// <summary>
        /// Any new back color is forced back to Transparent. The reentry flag in
        /// applyDesignModeColor stops that assignment from recursing through this override.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (!DesignModeHelper.IsDesignMode)
            {
                applyDesignModeColor();
            }
        }

        /// <summary>
        /// Hands focus to the first child with TabStop, in Controls collection order, which need
        /// not match TabIndex order.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!DesignModeHelper.IsDesignMode)
            {
                foreach (Control c in Controls)
                {
                    if (c.TabStop)
                    {
                        c.Select();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Setting BackColor raises OnBackColorChanged, which calls back here. The flag turns that
        /// nested call into a no-op, and finally resets the flag even if the setter throws.
        /// </summary>
        private void applyDesignModeColor()
        {
            if (!_insideApplyDesignModeColor)
            {
                _insideApplyDesignModeColor = true;
                try
                {
                    BackColor = System.Drawing.Color.Transparent;
                }
                finally
                {
                    _insideApplyDesignModeColor = false;
                }
            }
        }

        /// <summary>
        /// Swaps only the provider. Field definitions, controls and exchange lists stay as Connect
        /// built them from the earlier style.
        /// </summary>
        public void Reconnect(IDynamicDialogPartProvider provider)
        {
            _provider = provider;
        }

        /// <summary>
        /// The order matters. Definitions need _style and _parentGroup, the UI definitions need the
        /// creation infos, and the layout and exchange lists are built from the created controls.
        /// provider must not be null, since ArticleStyle is read from it directly.
        /// </summary>
        public void Connect(IDynamicDialogPartOwner owner, IDynamicDialogPartProvider provider, WebStyleFieldDefinitionStyleGroup parentGroup = null)
        {
            _owner = owner;
            _provider = provider;
            _parentGroup = parentGroup;
            _style = provider.ArticleStyle;

            _fieldDefinitions = getFieldDefinitions();

            _nonVisualPageItems = new List<NonVisualArticleBase>();

            _creationInformations = FieldCreationInformationCollection.Create(
                _fieldDefinitions,
                this, _toolTipController,
                this);
            _uiFieldDefinitions = UIOptimizedFieldDefinitionCollection.Create(
                _fieldDefinitions, _creationInformations, this);

            doCreateControls(create: true);

            _layoutItems = LayoutItemCollection.Create(_fieldDefinitions, _uiFieldDefinitions, _creationInformations);

            _exchangeInformations = ItemExchangeInformationCollection.Create(_fieldDefinitions, _creationInformations);

            HasEverConnected = true;

            // If OnLoad already created the engine, the new items are added to it here; otherwise
            // OnLoad picks up _layoutItems itself.
            _layoutEngine?.CheckAddItems(_layoutItems);
        }

        /// <summary>
        /// Reads a single field by key through DataLiveReadController. Unlike a full exchange, it
        /// leaves _controlsInitialized unchanged.
        /// </summary>
        public bool ReadControlData(string key, out string value, bool onlyArticleStyle, bool wantValidate, AdditionalExchangeOptions options)
        {
            return doReadControlData(key, out value, onlyArticleStyle, wantValidate, options);
        }

        public void ExchangeControlsData(DataExchangeDirection exchangeDirection, bool onlyArticleStyle, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues, AdditionalExchangeOptions options = null)
        {
            doExchangeControlsData(exchangeDirection, onlyArticleStyle, wantValidate, liveOtherValues, options);
        }

        /// <summary>
        /// Loads every field into the controls with onlyArticleStyle set, using the owner's live
        /// storage for other values; GetItemTemplateNew is the reverse direction.
        /// </summary>
        public void SetItemTemplateNew(bool wantValidate)
        {
            doExchangeControlsData(DataExchangeDirection.ToControlFromItem, true, wantValidate, _owner?.LiveStorage, null);
        }

        public void GetItemTemplateNew(bool wantValidate)
        {
            doExchangeControlsData(DataExchangeDirection.FromControlToItem, true, wantValidate, _owner?.LiveStorage, null);
        }

        /// <summary>
        /// The context carries the state before this exchange, so the controller can treat the
        /// first fill differently.
        /// </summary>
        private void doExchangeControlsData(DataExchangeDirection exchangeDirection, bool onlyArticleStyle, bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues, AdditionalExchangeOptions options)
        {
            var testContext = new ExchangeContext { ControlsInitialized = _controlsInitialized, Host = this };
            DataExchangeController.ExchangeData(_exchangeInformations, _creationInformations, exchangeDirection, onlyArticleStyle, testContext, wantValidate, liveOtherValues, options);
            _controlsInitialized = true;
        }

        private bool doReadControlData(string key, out string value, bool onlyArticleStyle, bool wantValidate, AdditionalExchangeOptions options)
        {
            var liveContext = new ExchangeContext { ControlsInitialized = _controlsInitialized, Host = this };
            return DataLiveReadController.ReadOneField(key, out value, _exchangeInformations, _creationInformations, onlyArticleStyle, liveContext, wantValidate, options);
        }

        /// <summary>
        /// Recomputed on every read; with a parent group it counts that group's children.
        /// </summary>
        public int FieldCount => getFieldDefinitions().Length;

        public bool HasFields => FieldCount > 0;

        /// <summary>
        /// A parent group takes precedence over the style. Its children are copied into a new
        /// array, while the style's own array is returned as is. Empty is returned when neither is
        /// set.
        /// </summary>
        private WebStyleFieldDefinitionBase[] getFieldDefinitions()
        {
            if (_style == null && _parentGroup == null)
            {
                return new WebStyleFieldDefinitionBase[0];
            }
            else if (_parentGroup != null)
            {
                return new List<WebStyleFieldDefinitionBase>(_parentGroup.GetChildren()).ToArray();
            }
            else if (_style == null)
            {
                return new WebStyleFieldDefinitionBase[0];
            }
            else
            {
                WebStyleFieldDefinitionBase[] styleFieldDefinitions = _style.FieldDefinitions;
                return styleFieldDefinitions;
            }
        }

        /// <summary>
        /// Existing child controls are removed first. Connect always passes create as true.
        /// </summary>
        private void doCreateControls(bool create)
        {
            Controls.Clear();

            var context = new CreationContext
            {
                MainControl = this,
                WebProject = _owner?.WebProject,
                Page = _owner?.Page,
                Article = _owner?.ArticleToEdit,
                FindControl = id =>
                {
                    // Lets a field being created look up another field's control by StyleFieldID;
                    // returns null when no such field exists or it has no control.
                    FieldCreationInformation ci = _creationInformations.Find(m => m.StyleFieldID == id);

                    return ci?.Control;
                },
                Owner = _owner,
                Provider = _provider,
                LayoutEngineHost = this,
                InfoTextColorMode = InfoTextColorMode ?? MySimpleSvgPictureColorMode.FromText
            };

            FieldCreationController.CreateFields(_fieldDefinitions, _uiFieldDefinitions, _creationInformations, create, context, this);
            _isCreated = true;
        }

        /// <summary>
        /// The engine gets the items from Connect, or an empty array when Connect hasn't run yet.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignModeHelper.IsDesignMode)
            {
                _layoutEngine = new LayoutPseudoEngine(this, _layoutItems?.ToArray() ?? new LayoutItem[0], _owner);
                if (_postPonedDataExchange != null)
                {
                    // The stored request is cleared before it runs, so it is applied only once.
                    PostponedDataExchangeInfo pp = _postPonedDataExchange;
                    _postPonedDataExchange = null;
                    doExchangeControlsData(pp.ExchangeDirection, pp.OnlyArticleStyle, pp.WantValidate, _owner?.LiveStorage, null);
                }
            }
        }

        /// <summary>
        /// Null or empty text is returned unchanged. "  Saved " becomes "Saved.", while "Done. "
        /// comes back untrimmed because its trimmed form already ends with a period.
        /// </summary>
        private static string makeDotEnd(string infoText)
        {
            if (string.IsNullOrEmpty(infoText) || infoText.Trim().EndsWith("."))
            {
                return infoText;
            }
            else
            {
                return infoText.Trim() + ".";
            }
        }

        /// <summary>
        /// Asks each field in turn; the first one that reports a match supplies the value, and an
        /// empty string is returned when none does. Requires Connect to have run.
        /// </summary>
        public string IntelligentGetFieldValue(string name)
        {
            foreach (FieldCreationInformation ci in _creationInformations)
            {
                string value;
                if (ci.IntelligentGetFieldValue(name, _isCreated, out value, _provider))
                {
                    return value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The dashed frame sits inside the padding, inset one more pixel. A 200×100 client area
        /// with Padding 5 gives a rectangle of 190×90 at (5,5), then 188×88 at (6,6).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (wantPaintFrame)
            {
                using (var brushGrayDash = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                using (var pen = new Pen(brushGrayDash))
                {
                    var rect = new Rectangle(
                        ClientRectangle.Left + Padding.Left,
                        ClientRectangle.Top + Padding.Top,
                        ClientRectangle.Width - Padding.Horizontal,
                        ClientRectangle.Height - Padding.Vertical);

                    rect.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(pen, rect);
                }
            }
        }

        #region IFieldLayoutSimpleExpressionEvaluator Member

        /// <summary>
        /// Each call builds a fresh registry and compiles the expression again. Expressions reach
        /// this editor's fields through the symbol z, which wraps this control and its creation
        /// infos.
        /// </summary>
        object IFieldLayoutSimpleExpressionEvaluator.Evaluate(string expression)
        {
            var registry = new TypeRegistry();
            registry.RegisterSymbol("z", new ExpressionEvaluatorDataHelper(this, _creationInformations));
            var expr = new CompiledExpression(expression) { TypeRegistry = registry };
            return expr.Eval();
        }

        #endregion

        /// <summary>
        /// True in the designer, or when the app setting asks for frames at runtime.
        /// </summary>
        private static bool wantPaintFrame
        {
            get
            {
                return DesignModeHelper.IsDesignMode || WantPaintFrameCore;
            }
        }

        /// <summary>
        /// Does nothing before OnLoad has created the layout engine.
        /// </summary>
        public void EnforceLayout()
        {
            _layoutEngine?.PerformLayout();
        }

        /// <summary>
        /// Sets the base look: transparent background, a 14-pixel Segoe UI font and a dark gray
        /// text color.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Appearance
            // 
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            // 
            // ArticleSurfaceEditorUserControl
            // 
            this.Name = "ArticleSurfaceEditorUserControl";
            this.ResumeLayout(false);

        }
    }
}
