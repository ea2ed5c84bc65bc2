/*
 * A WinForms user control that builds, lays out and exchanges data with the editing controls for
 * an article's field definitions. Those definitions come from a parent style group if one is
 * given, otherwise from the article style. Connect must run first: it stores owner and provider,
 * then builds creation information, UI definitions, the controls, layout items and exchange
 * information in that order. OnLoad then builds the layout engine from the layout items and runs
 * any pending exchange. Data moves through DataExchangeController and DataLiveReadController, both
 * given a context that records whether an exchange has already completed.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using EltaTor.Common;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.Common.Creation;
using NorvoFen.Main.Articles.Common.DataExchange;
using NorvoFen.Main.Articles.Common.Layouting;
using NorvoFen.Main.Articles.NonVisuals;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel;
using SolsaRel.Skinning.CustomScrollable;
using SolsaRel.Skinning.CustomToolTip;
using SolsaRel.Skinning.CustomUserControl;

#endregion

namespace NorvoFen.Main.Articles.Common.Main
    {
    public class ArticleSurfaceEditorUserControl : DevExpressXtraUserControlBase, IPseudoLayoutEngineHost,
        IControlsCreationHost, IDataExchangeHost, IModifyAware, IFieldLayoutSimpleExpressionEvaluator
        {
        /// <summary>
        /// Read once per process from the app settings; together with the designer flag it decides
        /// whether OnPaint draws the dashed frame.
        /// </summary>
        private static readonly bool WantPaintFrameCore =
            ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["wantPaintDesignFrames"]);

        /// <summary>
        /// Created only outside design mode; otherwise it stays null and is passed to the creation
        /// collection as null.
        /// </summary>
        private readonly ToolTipController _toolTipController;
        /// <summary>
        /// False until the first full exchange returns; every exchange and single-field read passes
        /// it on, so the first exchange can be told apart from later ones.
        /// </summary>
        private bool _controlsInitialized;
        private FieldCreationInformationCollection _creationInformations;
        private string _debugName;
        private ItemExchangeInformationCollection _exchangeInformations;
        private WebStyleFieldDefinitionBase[] _fieldDefinitions;
        /// <summary>
        /// Re-entrancy guard: setting BackColor in applyDesignModeColor raises OnBackColorChanged,
        /// which calls applyDesignModeColor again, and this flag stops that loop.
        /// </summary>
        private bool _insideApplyDesignModeColor;
        /// <summary>
        /// Set once doCreateControls finishes and handed to each field's IntelligentGetFieldValue
        /// so it knows whether controls exist yet.
        /// </summary>
        private bool _isCreated;
        private bool _isModified;
        private LayoutPseudoEngine _layoutEngine;
        private LayoutItemCollection _layoutItems;
        private List<NonVisualArticleBase> _nonVisualPageItems;
        private IDynamicDialogPartOwner _owner;
        private WebStyleFieldDefinitionStyleGroup _parentGroup;
        /// <summary>
        /// A pending exchange request, consumed at most once by OnLoad.
        /// </summary>
        private PostponedDataExchangeInfo _postPonedDataExchange;
        private IDynamicDialogPartProvider _provider;
        private IArticleStyleLike _style;
        private UIOptimizedFieldDefinitionCollection _uiFieldDefinitions;


        public ArticleSurfaceEditorUserControl()
            {
            if (!DesignMode)
                {
                applyDesignModeColor();

                AutoScaleMode = AutoScaleMode.None;

                // Normal tooltips wrap at 300 pixels.
                _toolTipController = new MyToolTipController {NormalToolTipMaxWidth = 300};
                }
            }

        /// <summary>
        /// True when the designer helper reports design mode or the config flag is set.
        /// </summary>
        private static bool wantPaintFrame => DesignModeHelper.IsDesignMode || WantPaintFrameCore;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasEverConnected { get; private set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HideLabels { private get; set; }

        #region IControlsCreationHost Members

        /// <summary>
        /// Lets the creation controller read the write-only HideLabels value.
        /// </summary>
        bool IControlsCreationHost.WantHideLabels => HideLabels;

        void IControlsCreationHost.RememberNonVisualArticle(NonVisualArticleBase item)
            {
            // Needs Connect to have run, since Connect creates this list anew.
            _nonVisualPageItems.Add(item);
            }

        #endregion

        public void ShowInfoText(string infoText)
            {
            if (infoText.StartsWith(@"http://") || infoText.StartsWith(@"https://"))
                {
                MainHost.Instance.ShellExecute(infoText);
                }
            else if (infoText.StartsWith(@"www."))
                {
                MainHost.Instance.ShellExecute(@"http://" + infoText);
                }
            else
                {
                // The message box parent is the window behind the owner's form when there is one,
                // else the owner's control, and null with no owner.
                var ownerForm = (Control) (_owner?.OwnerForm != null ? _owner?.OwnerForm.OwnerForm : _owner?.OwningControl);
                // For example "Saved" is shown as "Saved.".
                MainHost.Instance.MessageBoxShow(ownerForm, makeDotEnd(infoText),
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

        #region IDataExchangeHost Members

        /// <summary>
        /// These forward to the provider from Connect or Reconnect, so Reconnect changes where
        /// values come from without rebuilding controls.
        /// </summary>
        StringObjectDictionary IDataExchangeHost.ElementValues => _provider.Values;
        WebPage IDataExchangeHost.Page => _provider.Article?.Page;
        WebArticle IDataExchangeHost.Article => _provider?.Article;
        IArticleStyleLike IDataExchangeHost.ArticleStyle => _provider.ArticleStyle;
        bool IDataExchangeHost.IsNew => _provider.IsNew;
        string IDataExchangeHost.HeadlineText => _owner?.OwnerForm?.HeadlineText;

        #endregion

        #region IModifyAware Members

        /// <summary>
        /// Modified if the control's own flag is set or any created child control that implements
        /// IModifyAware reports itself modified.
        /// </summary>
        bool IModifyAware.IsModified
            {
            get
                {
                if (_isModified) return true;

                return _creationInformations != null &&
                       _creationInformations.Select(ci => ci.Control as IModifyAware)
                           .Any(modifyAware => modifyAware != null && modifyAware.IsModified);
                }

            set
                {
                _isModified = value;

                // Clearing the flag also clears every child so the getter then reports false;
                // setting it leaves the children alone because the getter checks the own flag
                // first.
                if (!_isModified && _creationInformations != null)
                    {
                    foreach (var ci in _creationInformations)
                        {
                        var aware = ci.Control as IModifyAware;
                        if (aware != null) aware.IsModified = value;
                        }
                    }

                // Only marking as modified asks the owner form to refresh its preview.
                if (value)
                    {
                    _owner?.OwnerForm?.NotifyNeedUpdatePreview();
                    }
                }
            }

        #endregion

        #region IPseudoLayoutEngineHost Members

        /// <summary>
        /// The width lives on the owner so all parts sharing that owner align their labels; without
        /// an owner it reads as 0 and writes are dropped.
        /// </summary>
        int IPseudoLayoutEngineHost.WidestLabelWidth
            {
            get { return _owner?.WidestLabelWidth ?? 0; }
            set
                {
                if (_owner != null)
                    {
                    _owner.WidestLabelWidth = value;
                    }
                }
            }

        string IPseudoLayoutEngineHost.DebugName
            {
            // Cached after the first non-null lookup; a null control name means the lookup repeats
            // on the next read.
            get { return _debugName ?? (_debugName = _owner?.OwningControl?.Name); }
            }

        public event EventHandler<MinHeightOfHostControlSetEventArgs> MinHeightOfHostControlSet;

        /// <summary>
        /// A top-level part (no parent group) whose owner permits it can grow the host form; a part
        /// inside a group instead fits its height to its children when its parent is a
        /// MyScrollableControl.
        /// </summary>
        void IPseudoLayoutEngineHost.SetMinHeightOfHostControl(int value)
            {
            if (_parentGroup == null && _owner.AllowChangeHeightOfHostControl)
                {
                bool adjustedHostForm = false;

                // The form is only ever grown, never shrunk.
                if (Height < value)
                    {
                    if (_owner?.OwnerForm != null &&
                        _owner.OwnerForm.CanAdjustFormHeight)
                        {
                        // The control must be anchored to Top or Bottom, otherwise an exception is
                        // thrown.
                        bool leftFlag = Anchor.HasFlag(AnchorStyles.Top);
                        bool rightFlag = Anchor.HasFlag(AnchorStyles.Bottom);

                        if (!leftFlag && !rightFlag)
                            throw new ZpMainException("Docking must be at least top or bottom.");

                        // Example: Height 200, value 260, AdditionalHeightDeltaAdd 10 gives deltaH
                        // 70, so both the form height and its minimum height rise by 70.
                        var deltaH = value - Height + _owner.AdditionalHeightDeltaAdd;
                        _owner.OwnerForm.OwnerForm.Height += deltaH;
                        _owner.OwnerForm.OwnerForm.MinimumSize = new Size(_owner.OwnerForm.OwnerForm.MinimumSize.Width,
                            _owner.OwnerForm.OwnerForm.MinimumSize.Height + deltaH);

                        adjustedHostForm = true;
                        }
                    }

                // Raised whether or not the form was resized, with a flag saying which happened.
                var localCopy = MinHeightOfHostControlSet;
                if (localCopy != null)
                    {
                    localCopy(this, new MinHeightOfHostControlSetEventArgs(adjustedHostForm, value));
                    }
                }
            else
                {
                var parentScroll = Parent as MyScrollableControl;
                // ReSharper disable once InvertIf
                if (parentScroll != null)
                    {
                    // Height becomes the lowest child's bottom edge; there must be at least one
                    // child, since Max on an empty sequence throws.
                    Height = Controls.Cast<Control>().Max(y => y.Bottom);

                    // With the parent's vertical scrollbar visible, width leaves room for it plus
                    // 12 pixels; a 400-pixel parent and a 17-pixel scrollbar give 371.
                    if (parentScroll.VerticalScroll.Visible)
                        Width = parentScroll.Width - SystemInformation.VerticalScrollBarWidth - 12;
                    }
                }
            }

        ScrollableControl IPseudoLayoutEngineHost.OwningControl => this;
        public bool NoLabels => _owner?.NoLabels ?? false;

        void IPseudoLayoutEngineHost.NotifyNeedLayout()
            {
            // The layout engine is created in OnLoad, so this must not be called before the
            // control has loaded.
            _layoutEngine.PerformLayout();
            }

        IArticleStyleLike IPseudoLayoutEngineHost.Style => _style;

        #endregion

        /// <summary>
        /// At runtime any BackColor change is forced back to Transparent.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
            {
            base.OnBackColorChanged(e);

            if (!DesignMode)
                {
                applyDesignModeColor();
                }
            }


        /// <summary>
        /// Focus moves on to the first child in Controls order that has TabStop set.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
            {
            base.OnGotFocus(e);

            foreach (Control cntrl in Controls)
                {
                if (cntrl.TabStop)
                    {
                    cntrl.Select();
                    break;
                    }
                }
            }

        private void applyDesignModeColor()
            {
            if (!_insideApplyDesignModeColor)
                {
                _insideApplyDesignModeColor = true;

                try
                    {
                    BackColor = Color.Transparent;
                    }
                finally
                    {
                    _insideApplyDesignModeColor = false;
                    }
                }
            }


        /// <summary>
        /// Only the provider is swapped; definitions, controls and exchange information stay those
        /// built by Connect.
        /// </summary>
        public void Reconnect(IDynamicDialogPartProvider provider)
            {
            _provider = provider;
            }


        public void Connect(IDynamicDialogPartOwner owner, IDynamicDialogPartProvider provider,
            WebStyleFieldDefinitionStyleGroup parentGroup)
            {
            _owner = owner;
            _provider = provider;
            _parentGroup = parentGroup;


            // Must be stored before getFieldDefinitions, which reads it.
            _style = provider.ArticleStyle;
            _fieldDefinitions = getFieldDefinitions();

            // Replaced on each Connect, so non-visual items from an earlier connection are
            // dropped.
            _nonVisualPageItems = new List<NonVisualArticleBase>();
            _creationInformations = FieldCreationInformationCollection.Create(_fieldDefinitions, this,
                _toolTipController, this);
            _uiFieldDefinitions = UIOptimizedFieldDefinitionCollection.Create(_fieldDefinitions, _creationInformations,
                this);


            // Layout items and exchange information are built only after the controls exist, from
            // the same creation information.
            doCreateControls(true);
            _layoutItems = LayoutItemCollection.Create(_fieldDefinitions, _uiFieldDefinitions, _creationInformations);

            _exchangeInformations = ItemExchangeInformationCollection.Create(_fieldDefinitions,
                _creationInformations);

            HasEverConnected = true;
            }


        public bool ReadControlData(string key, out string value, bool onlyArticleStyle, bool wantValidate)
            {
            return doReadControlData(key, out value, onlyArticleStyle, wantValidate);
            }

        public void ExchangeControlsData(DataExchangeDirection exchangeDirection, bool onlyArticleStyle,
            bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
            {
            doExchangeControlsData(exchangeDirection, onlyArticleStyle, wantValidate, liveOtherValues);
            }

        /// <summary>
        /// Template variants restrict the exchange to article-style fields and use the owner's live
        /// storage.
        /// </summary>
        public void SetItemTemplateNew(bool wantValidate)
            {
            doExchangeControlsData(DataExchangeDirection.ToControlFromItem, true, wantValidate,
                _owner != null ? _owner.LiveStorage : null);
            }

        public void GetItemTemplateNew(bool wantValidate)
            {
            doExchangeControlsData(DataExchangeDirection.FromControlToItem, true, wantValidate,
                _owner != null ? _owner.LiveStorage : null);
            }


        private void doExchangeControlsData(DataExchangeDirection exchangeDirection, bool onlyArticleStyle,
            bool wantValidate, ISimpleLiveNameValueStorage liveOtherValues)
            {
            var context = new ExchangeContext {ControlsInitialized = _controlsInitialized, Host = this};

            DataExchangeController.ExchangeData(_exchangeInformations, _creationInformations, exchangeDirection,
                onlyArticleStyle, context, wantValidate, liveOtherValues);

            // Set only after ExchangeData returns, so if it throws, the next exchange is still
            // treated as the first.
            _controlsInitialized = true;
            }


        private bool doReadControlData(string key, out string value, bool onlyArticleStyle, bool wantValidate)
            {
            // A single-field read passes the flag along but never changes it.
            var context = new ExchangeContext {ControlsInitialized = _controlsInitialized, Host = this};

            return DataLiveReadController.ReadOneField(key, out value, _exchangeInformations, _creationInformations,
                onlyArticleStyle, context, wantValidate);
            }


        private WebStyleFieldDefinitionBase[] getFieldDefinitions()
            {
            // A parent group takes precedence over the style; with neither, an empty array is
            // returned.
            if (_style == null && _parentGroup == null)
                {
                return new WebStyleFieldDefinitionBase[] {}; // not setted.
                }
            if (_parentGroup != null)
                {
                return _parentGroup.GetChildren().ToList().ToArray();
                }
            if (_style == null)
                {
                return new WebStyleFieldDefinitionBase[] {}; // not setted.
                }
            return _style.FieldDefinitions;
            }

        private void doCreateControls(bool create)
            {
            // Existing children are removed first so a repeated creation does not stack controls.
            Controls.Clear();

            var context = new CreationContext
                {
                MainControl = this,
                WebProject = _owner?.WebProject,
                Page = _owner?.Page,
                Article = _owner?.ArticleToEdit,
                FindControl = id =>
                    {
                    // Resolves a style field ID to its created control, or null when no entry
                    // matches or no control is set.
                    FieldCreationInformation ci = _creationInformations.Find(m => m.StyleFieldID == id);
                    return ci?.Control;
                    },
                Owner = _owner,
                Provider = _provider,
                LayoutEngineHost = this
                };

            FieldCreationController.CreateFields(_fieldDefinitions, _uiFieldDefinitions, _creationInformations, create,
                context, this);

            _isCreated = true;
            }

        protected override void OnLoad(EventArgs e)
            {
            base.OnLoad(e);

            if (!DesignMode)
                {
                // Falls back to an empty layout when Connect has not built layout items.
                _layoutEngine = new LayoutPseudoEngine(this, _layoutItems?.ToArray() ?? new LayoutItem[] {});

                if (_postPonedDataExchange != null)
                    {
                    PostponedDataExchangeInfo pd = _postPonedDataExchange;
                    // Cleared before running so the request cannot be carried out twice.
                    _postPonedDataExchange = null;

                    doExchangeControlsData(pd.ExchangeDirection, pd.OnlyArticleStyle, pd.WantValidate,
                        _owner?.LiveStorage);
                    }


                var localCopy = AfterLoad;
                if (localCopy != null)
                    {
                    localCopy(this, EventArgs.Empty);
                    }
                }
            }

        public event EventHandler AfterLoad;

        /// <summary>
        /// Null or empty text comes back unchanged; "Done " becomes "Done.", and text whose trimmed
        /// form ends with a period is returned untrimmed.
        /// </summary>
        private static string makeDotEnd(string infoText)
            {
            if (string.IsNullOrEmpty(infoText) ||
                infoText.Trim().EndsWith(".")) return infoText;
            return infoText.Trim() + ".";
            }

        public string IntelligentGetFieldValue(string name)
            {
            // The first field information that answers for the name wins; an empty string means no
            // field did.
            foreach (FieldCreationInformation ci in _creationInformations)
                {
                string value;
                if (ci.IntelligentGetFieldValue(name, _isCreated, out value, _provider))
                    return value;
                }

            return string.Empty;
            }

        protected override void OnPaint(PaintEventArgs e)
            {
            base.OnPaint(e);

            if (wantPaintFrame)
                {
                using (var hatchBrush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                    {
                    using (var pen = new Pen(hatchBrush))
                        {
                        // The frame sits inside the padding and is inset one more pixel so the pen
                        // stays within the client area.
                        Rectangle r = new Rectangle(
                            ClientRectangle.Left + Padding.Left,
                            ClientRectangle.Top + Padding.Top,
                            ClientRectangle.Width - Padding.Horizontal,
                            ClientRectangle.Height - Padding.Vertical
                            );
                        r.Inflate(-1, -1);
                        e.Graphics.DrawRectangle(pen, r);
                        }
                    }
                }
            }

        object IFieldLayoutSimpleExpressionEvaluator.Evaluate(string expression)
            {
            // A new registry is built on every call, binding the symbol "z" to a helper over this
            // control and its creation information, and the expression is compiled on each call.
            var typeRegistry = new ExpressionEvaluator.TypeRegistry();
            typeRegistry.RegisterSymbol("z",
                new ExpressionEvaluatorDataHelper(this, _creationInformations));

            ExpressionEvaluator.CompiledExpression ce =
                new ExpressionEvaluator.CompiledExpression(expression) {TypeRegistry = typeRegistry};

            return ce.Eval();
            }
        }
    }
