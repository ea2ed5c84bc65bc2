/*
 * A dialog that edits one row (paragraph) and the container around it. It covers CSS class, inline
 * CSS and style field values, kept in sync through two live name-value storages bound to two
 * editor controls. Callers must run Initialize before showing the form. Initialize captures
 * whether the row already starts a container, connects the editors, fills the controls, then hides
 * tabs or fields the layout does not allow and shrinks the form to fit. On OK, FillControlsToItem
 * copies the controls into the items and store() persists them. store() may also split the
 * container at this row or merge it into the previous one, depending on how the "new container"
 * checkbox changed. A temporary container created on checking the box is preferred over the
 * original through effectiveContainer, and preview (button, F5, Ctrl+F6) stores the items before
 * queuing a render.
 */
namespace NorvoFen.Main.PageContent.Paragraphs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using MoreLinq;
    using RuntimeBase.App;
    using RuntimeBase.Collections;
    using RuntimeBase.Sys;
    using RuntimeBusinessLogic.Layouts.Styles.Articles;
    using RuntimeBusinessLogic.Layouts.Tools;
    using RuntimeBusinessLogic.Webbing.Base;
    using RuntimeBusinessLogic.Webbing.Misc;
    using RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
    using RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;
    using RuntimeGui.ExtendedControls;
    using ZetaAsync;
    using ZetaLongPaths;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
    using NorvoFen.Main.PageContent.Articles.Common.Main;
    using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
    using EltaTor.Logging;
    using NorvoFen.Main.PageContent.ParagraphColumns;

    public class ParagraphEditForm : ParagraphAndColumEditFormBase, IDynamicDialogPartOwnerForm
    {
        /// <summary>
        /// The container the row was opened in; container edits go to _tempContainer instead once
        /// that exists (see effectiveContainer).
        /// </summary>
        private WebContainer _container;
        private WebParagraph _paragraph;
        /// <summary>
        /// Created lazily by the checkbox handler, only when the box is checked and the row did not
        /// already start a container. Once created it is kept even if the box is unchecked again,
        /// so effectiveContainer keeps returning it.
        /// </summary>
        private WebContainer _tempContainer;
        /// <summary>
        /// Captured in Initialize; store() compares it with the checkbox to choose between merging,
        /// splitting or no structural change.
        /// </summary>
        private bool _initialIsNewContainerStart;
        private readonly ContainerEditSimpleLiveNameValueStorage _containerEditSimpleLiveNameValueStorage;
        private readonly ParagraphEditSimpleLiveNameValueStorage _paragraphEditSimpleLiveNameValueStorage;
        /// <summary>
        /// Applied in the Load handler, and only when it is above 0 and below the selector's item
        /// count.
        /// </summary>
        private int _initialTabIndex;
        /// <summary>
        /// Set at the end of FillItemToControls, so the checkbox handler ignores the Checked
        /// assignment made during the first fill.
        /// </summary>
        private bool _isInitialized;

        private System.ComponentModel.IContainer components;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl paragraphValuesEditControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl pageConfigurationTabPageSelectorControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl tabControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage containerSettingsTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs containerGroupControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage paragraphTabPage;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs paragraphGroupControl;
        private NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl containerValuesEditControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit newContainerCheckBox;
        private NorvoFen.Main.PageContent.Articles.Styles.Css.InlineCssTextEditBase containerInlineCssTextEdit;
        private NorvoFen.Main.PageContent.Articles.Styles.Css.CssClassTextEditBase containerCssClassTextEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl containerInlineCssLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl containerCssClassLabel;
        private NorvoFen.Main.PageContent.Articles.Styles.Css.InlineCssTextEditBase paragraphInlineCssTextEdit;
        private NorvoFen.Main.PageContent.Articles.Styles.Css.CssClassTextEditBase paragraphCssClassTextEdit;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl paragraphInlineCssLabel;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl paragraphCssClassLabel;
        private NorvoFen.RuntimeGui.ExtendedControls.ExtendedHtmlLabel myLabelControl1;
        private NorvoFen.RuntimeGui.ExtendedControls.ExtendedHtmlLabel extendedHtmlLabel1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonQuickPreview;
        private System.Windows.Forms.Panel toolTipPanel;
        private System.Windows.Forms.ToolTip toolTip1;

        public ParagraphEditForm()
            : base()
        {
            InitializeComponent();

            // Both storages are only created at run time, so in design mode they stay null.
            if (!DesignMode)
            {
                containerValuesEditControl.BackColor = System.Drawing.Color.Transparent;
                paragraphValuesEditControl.BackColor = System.Drawing.Color.Transparent;

                // Each storage is tied to this form and to the editor control it feeds; Initialize
                // later binds them to the actual items.
                _containerEditSimpleLiveNameValueStorage = new ContainerEditSimpleLiveNameValueStorage(this, containerValuesEditControl);
                _paragraphEditSimpleLiveNameValueStorage = new ParagraphEditSimpleLiveNameValueStorage(this, paragraphValuesEditControl);
                InitialMinimumSize = MinimumSize;
            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skipped while the application is exiting or when the UI-update controller rejects
            // this request.
            if (!DesignMode && !MainHost.Instance.IsExiting && ((this.UuiController.ShouldProcess(information))))
            {
                base.DoUpdateUI(information);

                // All container inputs follow the checkbox, so container values can only be edited
                // when this row starts a container.
                this.containerCssClassTextEdit.Enabled = this.newContainerCheckBox.Checked;
                this.containerInlineCssTextEdit.Enabled = this.newContainerCheckBox.Checked;
                this.containerCssClassLabel.Enabled = this.newContainerCheckBox.Checked;
                this.containerInlineCssLabel.Enabled = this.newContainerCheckBox.Checked;
                this.containerValuesEditControl.Enabled = this.newContainerCheckBox.Checked;
            }
        }

        protected override void FillItemToControls()
        {
            // Container text fields are read from effectiveContainer, so after a split has been
            // requested they show the temporary container's values.
            base.FillItemToControls();

            this.newContainerCheckBox.Checked = _initialIsNewContainerStart;
            this.paragraphCssClassTextEdit.Text = _paragraph.CssClass;
            this.paragraphInlineCssTextEdit.Text = _paragraph.InlineCss;
            this.containerCssClassTextEdit.Text = effectiveContainer.CssClass;
            this.containerInlineCssTextEdit.Text = effectiveContainer.InlineCss;
            this.paragraphValuesEditControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, true, _paragraphEditSimpleLiveNameValueStorage);
            this.containerValuesEditControl.ExchangeControlsData(DataExchangeDirection.ToControlFromItem, false, true, _containerEditSimpleLiveNameValueStorage);

            // With preview enabled, the tooltip keeps the designer's placeholder text; only the
            // hidden-preview case gets the container and row IDs.
            var showQuickPreview = QuickPreviewPageRenderer.IsEnabled;
            this.buttonQuickPreview.Visible = showQuickPreview;

            // Wenn die gesamte Vorschau nicht sichtbar ist, kann auch nicht der Tooltip angezeigt werden.
            // Daher dann den Tooltip-Panel an die Position des Buttons setzen.
            if (!showQuickPreview)
            {
                this.toolTipPanel.Left = this.buttonQuickPreview.Left;
                this.toolTip1.SetToolTip(this.toolTipPanel, $"Container-ID {effectiveContainer.ID}\r\nReihen-ID {_paragraph.ID}");
            }

            // Must stay last: setting Checked above raises CheckedChanged, and this flag keeps
            // that first call from creating a temporary container.
            _isInitialized = true;
        }

        protected override void FillControlsToItem()
        {
            // Text is trimmed before storing. Container values go to effectiveContainer, so a
            // requested new container receives them rather than the original.
            base.FillControlsToItem();

            this._paragraph.CssClass = paragraphCssClassTextEdit.Text.Trim();
            this._paragraph.InlineCss = paragraphInlineCssTextEdit.Text.Trim();
            effectiveContainer.CssClass = containerCssClassTextEdit.Text.Trim();
            effectiveContainer.InlineCss = containerInlineCssTextEdit.Text.Trim();

            paragraphValuesEditControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, true, _paragraphEditSimpleLiveNameValueStorage);
            containerValuesEditControl.ExchangeControlsData(DataExchangeDirection.FromControlToItem, false, true, _containerEditSimpleLiveNameValueStorage);
        }

        private void store()
        {
            (WantNewContainer ? effectiveContainer : _container).Store();
            _paragraph.Store();

            // Three cases follow: the row started a container and the box was cleared (merge), the
            // row did not start one and the box was checked (split), or no structural change at
            // all.
            if (_initialIsNewContainerStart)
            {
                if (!WantNewContainer)
                {
                    // Merging needs a preceding container; if there is none, nothing is moved or
                    // deleted and the container stays.
                    var previousContainer = _container.PreviousContainer();

                    if (previousContainer != null)
                    {
                        // Appends after the previous container's last row, or starts at 1 if it
                        // has none. Example: last OrderPosition 4 gives 5, so this container's
                        // rows at indexes 0, 1, 2 get 5, 6, 7.
                        var orderPosition = (previousContainer.Paragraphs.LastOrDefault()?.OrderPosition ?? 0) + 1;
                        // Index() pairs each row with its zero-based position (Key), which is
                        // added to the start position.
                        _container.Paragraphs.Index().ForEach(p =>
                        {
                            p.Value.OrderPosition = orderPosition + p.Key;
                            p.Value.ContainerID = previousContainer.ID;
                            p.Value.Store();
                            // Columns and their articles also carry a ContainerID, so each level
                            // is rewritten and stored, not just the rows.
                            p.Value.Columns.ForEach(c =>
                            {
                                c.ContainerID = previousContainer.ID;
                                c.Store();
								c.GetArticles().ForEach(a =>
								{
                                    a.ContainerID = previousContainer.ID;
                                    a.Store();
								});
                            });
                        });

                        // The recycler notifier is told before Delete, while the emptied container
                        // still exists.
                        var notifier = new RecyclerItemDeletionNotifier(_container.WebProject);
                        notifier.NotifyAboutToDelete(_container);

                        _container.Delete();
                    }
                }
            }
            else if (WantNewContainer)
            {
                // Everything from this row onward moves into the new container; rows before it
                // stay in the original.
                var paragraphs = _paragraph.GetFollowingSiblingsPlusMe();
                var containers = _container.GetFollowingSiblingsExcludingMe();
                // Example: original container at OrderPosition 3 puts the new one at 4, and
                // following containers are renumbered from 5.
                var orderPosition = _container.OrderPosition + 1;

                _tempContainer.PageID = _container.PageID;
                _tempContainer.AreaName = _container.AreaName;
                _tempContainer.OrderPosition = orderPosition;
                // Stored before the moves, because each moved row, column and article then takes
                // _tempContainer.ID.
                _tempContainer.Store();
                orderPosition++;
                
                // Index(orderPosition) numbers the following containers from orderPosition upward.
                // Only containers whose position actually changes are written, through the
                // order-position-only store.
                containers.Index(orderPosition).ForEach(c =>
                {
                    if (c.Value.OrderPosition != c.Key)
                    {
                        c.Value.OrderPosition = c.Key;
                        c.Value.StoreOrderPosition(new OrderPositionStoreInformation());
                    }
                });

                // Each moved row, each of its columns and each of their articles gets the new
                // container ID and is stored separately.
                paragraphs.ForEach(p =>
                {
                    p.ContainerID = _tempContainer.ID;
                    p.Store();

                    p.Columns.ForEach(c =>
                    {
                        c.ContainerID = _tempContainer.ID;
                        c.Store();
                        c.GetArticles().ForEach(a =>
                        {
                            a.ContainerID = _tempContainer.ID;
                            a.Store();
                        });
                    });
                });
            }
        }

        /// <summary>
        /// Order matters here: storages are initialized before connecting, and controls are filled
        /// before the visibility and sizing pass, which reads the designer positions. The renderer
        /// is replaced last.
        /// </summary>
        public void Initialize(WebContainer container, WebParagraph paragraph, int initialTabIndex = 0)
        {
            _container = container;
            _paragraph = paragraph;
            // Snapshot of the original structure, used later by the checkbox handler and by
            // store().
            _initialIsNewContainerStart = _container.IsNewContainerStart(_paragraph);
            Style = paragraph.ArticleStyle;
            ContainerStyle = _container.ArticleStyle;

            // The lambda lets the container storage read the checkbox state live instead of a copy
            // taken now.
            _containerEditSimpleLiveNameValueStorage.Initialize(_container, _paragraph, () => this.newContainerCheckBox.Checked);
            _paragraphEditSimpleLiveNameValueStorage.Initialize(_paragraph);

            // Connect runs only once per editor control; a repeated Initialize reuses the existing
            // connection.
            if (!containerValuesEditControl.HasEverConnected)
            {
                containerValuesEditControl.Connect(_containerEditSimpleLiveNameValueStorage, _container, null);
            }

            // If the editor did not resize itself, it is set to the suggested height and the CSS
            // fields below are shifted by the same amount. Example: height 157, suggested 120
            // gives diff 37, so the control becomes 120 tall and the fields move up 37; a negative
            // diff moves them down.
            containerValuesEditControl.MinHeightOfHostControlSet += (sender, e) =>
            {
                LogCentral.Current.Info($"MinHeightOfHostControlSet for container called. Suggested height is '{e.SuggestedValue}', did ajust is '{e.DidAdjust}'.");

                if (!e.DidAdjust)
                {
                    var ctl = (Control)sender;
                    var diff = ctl.Height - e.SuggestedValue;
                    ctl.Height -= diff;
                    this.containerCssClassTextEdit.Top -= diff;
                    this.containerInlineCssTextEdit.Top -= diff;
                    this.containerCssClassLabel.Top -= diff;
                    this.containerInlineCssLabel.Top -= diff;
                }
            };

            if (!paragraphValuesEditControl.HasEverConnected)
            {
                paragraphValuesEditControl.Connect(_paragraphEditSimpleLiveNameValueStorage, _paragraph, null);
            }

            // Same height handling as for the container editor, applied to the row's CSS fields.
            paragraphValuesEditControl.MinHeightOfHostControlSet += (sender, e) =>
            {
                LogCentral.Current.Info($"MinHeightOfHostControlSet for paragraph called. Suggested height is '{e.SuggestedValue}', did adjust is '{e.DidAdjust}'.");

                if (!e.DidAdjust)
                {
                    var ctl = (Control)sender;
                    var diff = ctl.Height - e.SuggestedValue;
                    ctl.Height -= diff;
                    this.paragraphCssClassTextEdit.Top -= diff;
                    this.paragraphInlineCssTextEdit.Top -= diff;
                    this.paragraphCssClassLabel.Top -= diff;
                    this.paragraphInlineCssLabel.Top -= diff;
                }
            };

            InitiallyFillLists();
            FillItemToControls();

            // Stays 0 if neither tab sets it, in which case the form keeps its size.
            var calculatedHeight = 0;

            var layout = paragraph.WebProject.GetLayout(false);

            // The container tab is shown only if the layout allows containers and also allows
            // container CSS or the container style defines fields; a null layout counts as not
            // allowed.
            var effectiveContainerIsAllowed = (layout?.Configuration.CanContainer) == true 
                &&
                ((layout?.Configuration.CanContainerCss) == true 
                ||
                this.ContainerStyle?.FieldDefinitions != null &&
                this.ContainerStyle.FieldDefinitions.Length > 0);

            if (effectiveContainerIsAllowed)
            {
                if (layout?.Configuration.CanContainerCss != true)
                {
                    this.containerCssClassTextEdit.Visible = false;
                    this.containerInlineCssTextEdit.Visible = false;
                    this.containerCssClassLabel.Visible = false;
                    this.containerInlineCssLabel.Visible = false;
                }

                // Without style fields the values editor is hidden and the CSS fields move up into
                // its place. With designer values diff = 322 - 156 = 166, so the form can shrink
                // by 166.
                if (this.ContainerStyle?.FieldDefinitions == null || this.ContainerStyle.FieldDefinitions.Length == 0)
                {
                    this.containerValuesEditControl.Visible = false;
                    var diff = this.containerCssClassTextEdit.Top - this.containerValuesEditControl.Top;
                    // Taking the maximum means the form shrinks only as far as the tab needing the
                    // most room allows.
                    calculatedHeight = Math.Max(this.Height - diff, calculatedHeight);
                    this.containerCssClassTextEdit.Top -= diff;
                    this.containerInlineCssTextEdit.Top -= diff;
                    this.containerCssClassLabel.Top -= diff;
                    this.containerInlineCssLabel.Top -= diff;
                }
                else
                {
                    // With style fields the current height is needed in full.
                    calculatedHeight = this.Height;
                }
            }
            else
            {
                this.tabControl.TabPages.Remove(this.containerSettingsTabPage);
            }

            // Row tab rule: allowed if the layout permits row CSS or the row style defines fields;
            // otherwise the tab is removed.
            var paragraphIsAllowed = (layout?.Configuration.CanParagraphCss) == true || this.Style?.FieldDefinitions != null && this.Style.FieldDefinitions.Length > 0;

            if (!paragraphIsAllowed)
            {
                this.tabControl.TabPages.Remove(this.paragraphTabPage);
            }
            else
            {
                if (layout?.Configuration.CanParagraphCss != true)
                {
                    this.paragraphCssClassTextEdit.Visible = false;
                    this.paragraphInlineCssTextEdit.Visible = false;
                    this.paragraphCssClassLabel.Visible = false;
                    this.paragraphInlineCssLabel.Visible = false;
                }

                // Same collapse as for the container; with designer values diff = 322 - 118 = 204.
                if (this.Style?.FieldDefinitions == null || this.Style.FieldDefinitions.Length == 0)
                {
                    this.paragraphValuesEditControl.Visible = false;
                    var diff = this.paragraphCssClassTextEdit.Top - this.paragraphValuesEditControl.Top;
                    calculatedHeight = Math.Max(this.Height - diff, calculatedHeight);
                    this.paragraphCssClassTextEdit.Top -= diff;
                    this.paragraphInlineCssTextEdit.Top -= diff;
                    this.paragraphCssClassLabel.Top -= diff;
                    this.paragraphInlineCssLabel.Top -= diff;
                }
                else
                {
                    // A row style with fields keeps the full height, whatever the container tab
                    // computed.
                    calculatedHeight = this.Height;
                }
            }

            // The form is resized only when a height was computed and differs. The new size
            // becomes the minimum, and the maximum height is locked to it while width may grow to
            // 16384.
            if (calculatedHeight > 0 && calculatedHeight != this.Height)
            {
                this.Height = calculatedHeight;
                this.MinimumSize = this.Size;
                this.InitialMinimumSize = this.Size;
                this.MaximumSize = new System.Drawing.Size(16384, this.Height);
                CenterToParent();
            }

            // The property is cleared before CheckDispose so it never points at a renderer being
            // disposed; the new renderer is built for the row's page.
            var quickPreviewPageRenderer = QuickPreviewPageRenderer;
            QuickPreviewPageRenderer = null;
            quickPreviewPageRenderer?.CheckDispose();
            QuickPreviewPageRenderer = new QuickPreviewPageRenderer(paragraph.Page);

            _initialTabIndex = initialTabIndex;
        }

        private void reconnectConnectContainerValuesControl(WebContainer container)
        {
            // Points the container values editor at another container without a new Connect; used
            // when the temporary container is created.
            this.containerValuesEditControl.Reconnect(container);
        }

        public QuickPreviewPageRenderer QuickPreviewPageRenderer { get; private set; }

        /// <summary>
        /// Preview persists the current edits right away: controls are copied into the items and
        /// both are stored before the render is queued, independently of OK or Cancel.
        /// </summary>
        void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
        {
            FillControlsToItem();

            effectiveContainer.Store();
            _paragraph.Store();

            QuickPreviewPageRenderer.EnqueueGenerate(_paragraph);
        }

        protected override void OnDisposing(EventArgs args)
        {
            // Same clear-then-CheckDispose order as in Initialize.
            var quickPreviewPageRenderer = QuickPreviewPageRenderer;
            QuickPreviewPageRenderer = null;
            quickPreviewPageRenderer?.CheckDispose();
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // The arrow list box acts as the tab selector, bound to the tab control's pages.
            pageConfigurationTabPageSelectorControl.EffectiveListBox.BindToTabControl(tabControl);
        }

        public IArticleStyleLike ContainerStyle { get; set; }

        private void ParagraphEditForm_Load(object sender, EventArgs e)
        {
            // Applies formatting to the two HTML hint labels before the form is centered.
            this.myLabelControl1.ApplyFormatting();
            this.extendedHtmlLabel1.ApplyFormatting();

            CenterToParent();

            // Index 0 is the default selection, so only later, in-range tabs are selected here.
            if (_initialTabIndex > 0 && _initialTabIndex < this.pageConfigurationTabPageSelectorControl.EffectiveListBox.ItemCount)
            {
                this.pageConfigurationTabPageSelectorControl.EffectiveListBox.SelectedIndex = _initialTabIndex;
            }
        }

        Control IDynamicDialogPartOwnerForm.OwnerControl { get { return this; } }
        /// <summary>
        /// Tells dialog parts that this form does not adjust control heights for them.
        /// </summary>
        bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight { get { return false; } }
        string IDynamicDialogPartOwnerForm.HeadlineText { get { return string.Empty; } }
        public bool FontsChanged { get; set; }

        /// <summary>
        /// On a ValidationException the result is reset to None so the form stays open, and the
        /// exception is rethrown to the caller.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FillControlsToItem();
                store();
                DialogResult = DialogResult.OK;
            }
            catch (ValidationException)
            {
                DialogResult = DialogResult.None;
                throw;
            }
        }

        /// <summary>
        /// Gets the gap from the CSS class label's left edge to its text box's left edge.
        /// </summary>
        internal int WidestLabelWidthParagraph
        {
            get
            {
                return this.paragraphCssClassTextEdit.Left - this.paragraphCssClassLabel.Left;
            }

            set
            {
                // A value of 0 or less hides both labels and widens both text boxes leftward to
                // the label position, using the CSS class gap for both.
                if (value <= 0)
                {
                    this.paragraphCssClassLabel.Visible = false;
                    var deduct = this.paragraphCssClassTextEdit.Left - this.paragraphCssClassLabel.Left;
                    this.paragraphCssClassTextEdit.Left = this.paragraphCssClassLabel.Left;
                    this.paragraphCssClassTextEdit.Width += deduct;
                    this.paragraphInlineCssLabel.Visible = false;
                    this.paragraphInlineCssTextEdit.Left = this.paragraphInlineCssLabel.Left;
                    this.paragraphInlineCssTextEdit.Width += deduct;
                }
                else
                {
                    // Otherwise both boxes shift by value - label width - margins - 8. Example:
                    // value 100, label 69, margins 3 each gives 17, so both boxes move right 17
                    // and narrow by 17.
                    var deduct = value - this.paragraphCssClassLabel.Width - this.paragraphCssClassTextEdit.Margin.Left - this.paragraphCssClassTextEdit.Margin.Right - 8;

                    this.paragraphCssClassTextEdit.Left += deduct;
                    this.paragraphCssClassTextEdit.Width -= deduct;
                    this.paragraphInlineCssTextEdit.Left += deduct;
                    this.paragraphInlineCssTextEdit.Width -= deduct;
                }
            }
        }

        /// <summary>
        /// Container copy of WidestLabelWidthParagraph, acting on the container's CSS labels and
        /// boxes.
        /// </summary>
        internal int WidestLabelWidthContainer
        {
            get
            {
                return this.containerCssClassTextEdit.Left - this.containerCssClassLabel.Left;
            }

            set
            {
                if (value <= 0)
                {
                    this.containerCssClassLabel.Visible = false;
                    var deduct = this.containerCssClassTextEdit.Left - this.containerCssClassLabel.Left;
                    this.containerCssClassTextEdit.Left = this.containerCssClassLabel.Left;
                    this.containerCssClassTextEdit.Width += deduct;
                    this.containerInlineCssLabel.Visible = false;
                    this.containerInlineCssTextEdit.Left = this.containerInlineCssLabel.Left;
                    this.containerInlineCssTextEdit.Width += deduct;
                }
                else
                {
                    var deduct = value - this.containerCssClassLabel.Width - this.containerCssClassTextEdit.Margin.Left - this.containerCssClassTextEdit.Margin.Right - 8;

                    this.containerCssClassTextEdit.Left += deduct;
                    this.containerCssClassTextEdit.Width -= deduct;
                    this.containerInlineCssTextEdit.Left += deduct;
                    this.containerInlineCssTextEdit.Width -= deduct;
                }
            }
        }

        /// <summary>
        /// Read live from the checkbox, so store() sees the final state at OK time.
        /// </summary>
        private bool WantNewContainer { get { return this.newContainerCheckBox.Checked; } }

        /// <summary>
        /// Ignored until the first fill has finished. It refreshes enabled states, then notifies
        /// the container storage with null arguments so dependent parts update.
        /// </summary>
        private void newContainerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_isInitialized)
            {
                PerformUpdateUI(null);

                // The temporary container is created at most once, on the page and area of the
                // original, and only when the row did not already start a container.
                if (this.newContainerCheckBox.Checked && !_initialIsNewContainerStart && _tempContainer == null)
                {
                    _tempContainer = new WebContainer(MainHost.Instance.WebProject)
                    {
                        PageID = _container.PageID,
                        AreaName = _container.AreaName
                    };

                    // Style, storage and editor are all switched to the new container so its
                    // fields edit it, not the original.
                    ContainerStyle = _tempContainer.ArticleStyle;

                    _containerEditSimpleLiveNameValueStorage.ChangeContainer(_tempContainer);

                    reconnectConnectContainerValuesControl(_tempContainer);
                }

                ((IDynamicDialogPartOwner)_containerEditSimpleLiveNameValueStorage).NotifyControlValueChanged(null, this, null);
            }
        }

        /// <summary>
        /// Prefers the temporary container whenever one has been created.
        /// </summary>
        private WebContainer effectiveContainer => _tempContainer ?? _container;

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // F5 and Ctrl+F6 trigger a preview; the key is still passed on to the base class.
            if (keyData == (Keys.Control | Keys.F6) || keyData == Keys.F5)
            {
                doPreview();
            }

            return base.ProcessDialogKey(keyData);
        }

        private void doPreview()
        {
            ((IDynamicDialogPartOwnerForm)this).NotifyNeedUpdatePreview();
        }

        /// <summary>
        /// Wired to the quick preview button in InitializeComponent; it only triggers a preview.
        /// </summary>
        private void buttonRestoreAutoSavedVersion_Click(object sender, EventArgs e)
        {
            doPreview();
        }

        /// <summary>
        /// Makes the first-visible check below run only once.
        /// </summary>
        private bool _everVisible;

        private void newContainerCheckBox_VisibleChanged(object sender, EventArgs e)
        {
            if (this.newContainerCheckBox.Visible && !_everVisible)
            {
                _everVisible = true;

                // The checkbox is enabled only when this row is not the first returned for its
                // area on the page; with no rows in the area it is disabled.
                var paragraphsOfArea = MainHost.Instance.WebProject.ParagraphManager.GetParagraphsForPage(_paragraph.PageID)
                    .Where(p => p.AreaName.EqualsNoCase(this._paragraph.AreaName))
                    .ToList();

                if (paragraphsOfArea.None())
                {
                    this.newContainerCheckBox.Enabled = false;
                }
                else
                {
                    this.newContainerCheckBox.Enabled = paragraphsOfArea.First().ID != this._paragraph.ID;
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

        /// <summary>
        /// Designer layout. It also wires the Load, checkbox CheckedChanged and VisibleChanged, OK
        /// and quick preview handlers, and sets AcceptButton to OK and CancelButton to Cancel. The
        /// tooltip placeholder set here is replaced in FillItemToControls only when preview is
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParagraphEditForm));
            this.formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            this.toolTipPanel = new System.Windows.Forms.Panel();
            this.buttonQuickPreview = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.buttonCancel = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            this.paragraphValuesEditControl = new NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl();
            this.pageConfigurationTabPageSelectorControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage.MyArrowImageListBoxWithPaddingControl();
            this.tabControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabControl();
            this.containerSettingsTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.containerGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.containerInlineCssTextEdit = new NorvoFen.Main.PageContent.Articles.Styles.Css.InlineCssTextEditBase();
            this.containerCssClassTextEdit = new NorvoFen.Main.PageContent.Articles.Styles.Css.CssClassTextEditBase();
            this.containerInlineCssLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.myLabelControl1 = new NorvoFen.RuntimeGui.ExtendedControls.ExtendedHtmlLabel();
            this.containerCssClassLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.containerValuesEditControl = new NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl();
            this.newContainerCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.paragraphTabPage = new NorvoFen.ExtendedControls.Core.Skinning.CustomTabControl.MyHelperXtraTabPage();
            this.paragraphGroupControl = new NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.MyGroupControlForArrowDialogs();
            this.extendedHtmlLabel1 = new NorvoFen.RuntimeGui.ExtendedControls.ExtendedHtmlLabel();
            this.paragraphInlineCssTextEdit = new NorvoFen.Main.PageContent.Articles.Styles.Css.InlineCssTextEditBase();
            this.paragraphCssClassTextEdit = new NorvoFen.Main.PageContent.Articles.Styles.Css.CssClassTextEditBase();
            this.paragraphInlineCssLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.paragraphCssClassLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.containerSettingsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.containerGroupControl)).BeginInit();
            this.containerGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.containerInlineCssTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerInlineCssTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerCssClassTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerCssClassTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newContainerCheckBox.Properties)).BeginInit();
            this.paragraphTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphGroupControl)).BeginInit();
            this.paragraphGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphInlineCssTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphInlineCssTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphCssClassTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphCssClassTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.toolTipPanel);
            this.formBottomPanel1.Controls.Add(this.buttonQuickPreview);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 428);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(634, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // toolTipPanel
            // 
            this.toolTipPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.toolTipPanel.BackColor = System.Drawing.Color.Transparent;
            this.toolTipPanel.Location = new System.Drawing.Point(48, 8);
            this.toolTipPanel.Name = "toolTipPanel";
            this.toolTipPanel.Size = new System.Drawing.Size(28, 28);
            this.toolTipPanel.TabIndex = 4;
            this.toolTip1.SetToolTip(this.toolTipPanel, "{ID}");
            // 
            // buttonQuickPreview
            // 
            this.buttonQuickPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonQuickPreview.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonQuickPreview.Appearance.Options.UseFont = true;
            this.buttonQuickPreview.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonQuickPreview.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonQuickPreview.ImageOptions.Image")));
            this.buttonQuickPreview.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonQuickPreview.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonQuickPreview.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonQuickPreview.Location = new System.Drawing.Point(12, 8);
            this.buttonQuickPreview.Name = "buttonQuickPreview";
            this.buttonQuickPreview.Size = new System.Drawing.Size(28, 28);
            this.buttonQuickPreview.TabIndex = 3;
            this.buttonQuickPreview.ToolTip = "Vorschau (F5)";
            this.buttonQuickPreview.Click += new System.EventHandler(this.buttonRestoreAutoSavedVersion_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(527, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.WantDrawFocusRectangle = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(429, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 28);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // paragraphValuesEditControl
            // 
            this.paragraphValuesEditControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paragraphValuesEditControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.paragraphValuesEditControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paragraphValuesEditControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.paragraphValuesEditControl.Appearance.Options.UseBackColor = true;
            this.paragraphValuesEditControl.Appearance.Options.UseFont = true;
            this.paragraphValuesEditControl.Appearance.Options.UseForeColor = true;
            this.paragraphValuesEditControl.Location = new System.Drawing.Point(31, 118);
            this.paragraphValuesEditControl.Margin = new System.Windows.Forms.Padding(0);
            this.paragraphValuesEditControl.Name = "paragraphValuesEditControl";
            this.paragraphValuesEditControl.Size = new System.Drawing.Size(391, 195);
            this.paragraphValuesEditControl.TabIndex = 0;
            // 
            // pageConfigurationTabPageSelectorControl
            // 
            this.pageConfigurationTabPageSelectorControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.pageConfigurationTabPageSelectorControl.Location = new System.Drawing.Point(0, 0);
            this.pageConfigurationTabPageSelectorControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            this.pageConfigurationTabPageSelectorControl.Name = "pageConfigurationTabPageSelectorControl";
            this.pageConfigurationTabPageSelectorControl.Size = new System.Drawing.Size(180, 428);
            this.pageConfigurationTabPageSelectorControl.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(180, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.containerSettingsTabPage;
            this.tabControl.Size = new System.Drawing.Size(454, 428);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.containerSettingsTabPage,
            this.paragraphTabPage});
            // 
            // containerSettingsTabPage
            // 
            this.containerSettingsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.containerSettingsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.containerSettingsTabPage.Controls.Add(this.containerGroupControl);
            this.containerSettingsTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.containerSettingsTabPage.Name = "containerSettingsTabPage";
            this.containerSettingsTabPage.Size = new System.Drawing.Size(454, 428);
            // 
            // containerGroupControl
            // 
            this.containerGroupControl.Controls.Add(this.containerInlineCssTextEdit);
            this.containerGroupControl.Controls.Add(this.containerCssClassTextEdit);
            this.containerGroupControl.Controls.Add(this.containerInlineCssLabel);
            this.containerGroupControl.Controls.Add(this.myLabelControl1);
            this.containerGroupControl.Controls.Add(this.containerCssClassLabel);
            this.containerGroupControl.Controls.Add(this.containerValuesEditControl);
            this.containerGroupControl.Controls.Add(this.newContainerCheckBox);
            this.containerGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerGroupControl.Location = new System.Drawing.Point(0, 0);
            this.containerGroupControl.Name = "containerGroupControl";
            this.containerGroupControl.Size = new System.Drawing.Size(454, 428);
            this.containerGroupControl.TabIndex = 0;
            this.containerGroupControl.Text = "Container";
            // 
            // containerInlineCssTextEdit
            // 
            this.containerInlineCssTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.containerInlineCssTextEdit.CueText = null;
            this.containerInlineCssTextEdit.Location = new System.Drawing.Point(108, 359);
            this.containerInlineCssTextEdit.Name = "containerInlineCssTextEdit";
            this.containerInlineCssTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.containerInlineCssTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.containerInlineCssTextEdit.Properties.Appearance.Options.UseFont = true;
            this.containerInlineCssTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.containerInlineCssTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.containerInlineCssTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.containerInlineCssTextEdit.Properties.AutoHeight = false;
            this.containerInlineCssTextEdit.Properties.NullValuePrompt = null;
            this.containerInlineCssTextEdit.Size = new System.Drawing.Size(314, 30);
            this.containerInlineCssTextEdit.TabIndex = 5;
            // 
            // containerCssClassTextEdit
            // 
            this.containerCssClassTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.containerCssClassTextEdit.CueText = null;
            this.containerCssClassTextEdit.Location = new System.Drawing.Point(108, 322);
            this.containerCssClassTextEdit.Name = "containerCssClassTextEdit";
            this.containerCssClassTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.containerCssClassTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.containerCssClassTextEdit.Properties.Appearance.Options.UseFont = true;
            this.containerCssClassTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.containerCssClassTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.containerCssClassTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.containerCssClassTextEdit.Properties.AutoHeight = false;
            this.containerCssClassTextEdit.Properties.NullValuePrompt = null;
            this.containerCssClassTextEdit.Size = new System.Drawing.Size(314, 30);
            this.containerCssClassTextEdit.TabIndex = 3;
            // 
            // containerInlineCssLabel
            // 
            this.containerInlineCssLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.containerInlineCssLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.containerInlineCssLabel.Appearance.Options.UseFont = true;
            this.containerInlineCssLabel.Appearance.Options.UseForeColor = true;
            this.containerInlineCssLabel.IsGrayed = false;
            this.containerInlineCssLabel.Location = new System.Drawing.Point(31, 364);
            this.containerInlineCssLabel.Name = "containerInlineCssLabel";
            this.containerInlineCssLabel.Size = new System.Drawing.Size(65, 19);
            this.containerInlineCssLabel.TabIndex = 4;
            this.containerInlineCssLabel.Text = "&Inline-CSS:";
            // 
            // myLabelControl1
            // 
            this.myLabelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myLabelControl1.AutoScroll = true;
            this.myLabelControl1.AutoScrollMinSize = new System.Drawing.Size(391, 30);
            this.myLabelControl1.BackColor = System.Drawing.Color.Transparent;
            this.myLabelControl1.BaseStylesheet = null;
            this.myLabelControl1.ControlValue = "<small>Container definieren Eigenschaften über mehrere Reihen hinweg, z.B. großflächige Hintergrundbilder. <a href=\"{online-command-EditContainer}\">Weitere Infos</a></small>";
            this.myLabelControl1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myLabelControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.myLabelControl1.Location = new System.Drawing.Point(31, 65);
            this.myLabelControl1.Name = "myLabelControl1";
            this.myLabelControl1.Size = new System.Drawing.Size(391, 33);
            this.myLabelControl1.TabIndex = 2;
            this.myLabelControl1.Text = "<small>Container definieren Eigenschaften über mehrere Reihen hinweg, z.B. großflächige Hintergrundbilder. <a href=\"{online-command-EditContainer}\">Weitere Infos</a></small>";
            // 
            // containerCssClassLabel
            // 
            this.containerCssClassLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.containerCssClassLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.containerCssClassLabel.Appearance.Options.UseFont = true;
            this.containerCssClassLabel.Appearance.Options.UseForeColor = true;
            this.containerCssClassLabel.IsGrayed = false;
            this.containerCssClassLabel.Location = new System.Drawing.Point(31, 327);
            this.containerCssClassLabel.Name = "containerCssClassLabel";
            this.containerCssClassLabel.Size = new System.Drawing.Size(69, 19);
            this.containerCssClassLabel.TabIndex = 2;
            this.containerCssClassLabel.Text = "CSS-&Klasse:";
            // 
            // containerValuesEditControl
            // 
            this.containerValuesEditControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.containerValuesEditControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.containerValuesEditControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.containerValuesEditControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.containerValuesEditControl.Appearance.Options.UseBackColor = true;
            this.containerValuesEditControl.Appearance.Options.UseFont = true;
            this.containerValuesEditControl.Appearance.Options.UseForeColor = true;
            this.containerValuesEditControl.Location = new System.Drawing.Point(31, 156);
            this.containerValuesEditControl.Margin = new System.Windows.Forms.Padding(0);
            this.containerValuesEditControl.Name = "containerValuesEditControl";
            this.containerValuesEditControl.Size = new System.Drawing.Size(391, 157);
            this.containerValuesEditControl.TabIndex = 1;
            // 
            // newContainerCheckBox
            // 
            this.newContainerCheckBox.Location = new System.Drawing.Point(31, 118);
            this.newContainerCheckBox.Name = "newContainerCheckBox";
            this.newContainerCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.newContainerCheckBox.Properties.Appearance.Options.UseFont = true;
            this.newContainerCheckBox.Properties.AutoWidth = true;
            this.newContainerCheckBox.Properties.Caption = "Hier beginnt ein neuer Container";
            this.newContainerCheckBox.Size = new System.Drawing.Size(224, 19);
            this.newContainerCheckBox.TabIndex = 0;
            this.newContainerCheckBox.CheckedChanged += new System.EventHandler(this.newContainerCheckBox_CheckedChanged);
            this.newContainerCheckBox.VisibleChanged += new System.EventHandler(this.newContainerCheckBox_VisibleChanged);
            // 
            // paragraphTabPage
            // 
            this.paragraphTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.paragraphTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.paragraphTabPage.Controls.Add(this.paragraphGroupControl);
            this.paragraphTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.paragraphTabPage.Name = "paragraphTabPage";
            this.paragraphTabPage.Size = new System.Drawing.Size(454, 428);
            this.paragraphTabPage.Text = "Reihe";
            // 
            // paragraphGroupControl
            // 
            this.paragraphGroupControl.Controls.Add(this.extendedHtmlLabel1);
            this.paragraphGroupControl.Controls.Add(this.paragraphInlineCssTextEdit);
            this.paragraphGroupControl.Controls.Add(this.paragraphCssClassTextEdit);
            this.paragraphGroupControl.Controls.Add(this.paragraphInlineCssLabel);
            this.paragraphGroupControl.Controls.Add(this.paragraphCssClassLabel);
            this.paragraphGroupControl.Controls.Add(this.paragraphValuesEditControl);
            this.paragraphGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paragraphGroupControl.Location = new System.Drawing.Point(0, 0);
            this.paragraphGroupControl.Name = "paragraphGroupControl";
            this.paragraphGroupControl.Size = new System.Drawing.Size(454, 428);
            this.paragraphGroupControl.TabIndex = 1;
            this.paragraphGroupControl.Text = "Reihe";
            // 
            // extendedHtmlLabel1
            // 
            this.extendedHtmlLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedHtmlLabel1.AutoScroll = true;
            this.extendedHtmlLabel1.AutoScrollMinSize = new System.Drawing.Size(391, 30);
            this.extendedHtmlLabel1.BackColor = System.Drawing.Color.Transparent;
            this.extendedHtmlLabel1.BaseStylesheet = null;
            this.extendedHtmlLabel1.ControlValue = "<small>Reihen definieren Eigenschaften über mehrere Spalten hinweg, z.B. Farben oder Abstände. <a href=\"{online-command-EditParagraph}\">Weitere Infos</a></small>";
            this.extendedHtmlLabel1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.extendedHtmlLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.extendedHtmlLabel1.Location = new System.Drawing.Point(31, 65);
            this.extendedHtmlLabel1.Name = "extendedHtmlLabel1";
            this.extendedHtmlLabel1.Size = new System.Drawing.Size(391, 33);
            this.extendedHtmlLabel1.TabIndex = 5;
            this.extendedHtmlLabel1.Text = "<small>Reihen definieren Eigenschaften über mehrere Spalten hinweg, z.B. Farben oder Abstände. <a href=\"{online-command-EditParagraph}\">Weitere Infos</a></small>";
            // 
            // paragraphInlineCssTextEdit
            // 
            this.paragraphInlineCssTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paragraphInlineCssTextEdit.CueText = null;
            this.paragraphInlineCssTextEdit.Location = new System.Drawing.Point(108, 359);
            this.paragraphInlineCssTextEdit.Name = "paragraphInlineCssTextEdit";
            this.paragraphInlineCssTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paragraphInlineCssTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.paragraphInlineCssTextEdit.Properties.Appearance.Options.UseFont = true;
            this.paragraphInlineCssTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.paragraphInlineCssTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.paragraphInlineCssTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paragraphInlineCssTextEdit.Properties.AutoHeight = false;
            this.paragraphInlineCssTextEdit.Properties.NullValuePrompt = null;
            this.paragraphInlineCssTextEdit.Size = new System.Drawing.Size(314, 30);
            this.paragraphInlineCssTextEdit.TabIndex = 4;
            // 
            // paragraphCssClassTextEdit
            // 
            this.paragraphCssClassTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paragraphCssClassTextEdit.CueText = null;
            this.paragraphCssClassTextEdit.Location = new System.Drawing.Point(108, 322);
            this.paragraphCssClassTextEdit.Name = "paragraphCssClassTextEdit";
            this.paragraphCssClassTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paragraphCssClassTextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.paragraphCssClassTextEdit.Properties.Appearance.Options.UseFont = true;
            this.paragraphCssClassTextEdit.Properties.Appearance.Options.UseForeColor = true;
            this.paragraphCssClassTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.paragraphCssClassTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paragraphCssClassTextEdit.Properties.AutoHeight = false;
            this.paragraphCssClassTextEdit.Properties.NullValuePrompt = null;
            this.paragraphCssClassTextEdit.Size = new System.Drawing.Size(314, 30);
            this.paragraphCssClassTextEdit.TabIndex = 2;
            // 
            // paragraphInlineCssLabel
            // 
            this.paragraphInlineCssLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paragraphInlineCssLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.paragraphInlineCssLabel.Appearance.Options.UseFont = true;
            this.paragraphInlineCssLabel.Appearance.Options.UseForeColor = true;
            this.paragraphInlineCssLabel.IsGrayed = false;
            this.paragraphInlineCssLabel.Location = new System.Drawing.Point(31, 364);
            this.paragraphInlineCssLabel.Name = "paragraphInlineCssLabel";
            this.paragraphInlineCssLabel.Size = new System.Drawing.Size(65, 19);
            this.paragraphInlineCssLabel.TabIndex = 3;
            this.paragraphInlineCssLabel.Text = "&Inline-CSS:";
            // 
            // paragraphCssClassLabel
            // 
            this.paragraphCssClassLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paragraphCssClassLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.paragraphCssClassLabel.Appearance.Options.UseFont = true;
            this.paragraphCssClassLabel.Appearance.Options.UseForeColor = true;
            this.paragraphCssClassLabel.IsGrayed = false;
            this.paragraphCssClassLabel.Location = new System.Drawing.Point(31, 327);
            this.paragraphCssClassLabel.Name = "paragraphCssClassLabel";
            this.paragraphCssClassLabel.Size = new System.Drawing.Size(69, 19);
            this.paragraphCssClassLabel.TabIndex = 1;
            this.paragraphCssClassLabel.Text = "CSS-&Klasse:";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 50000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // ParagraphEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(634, 472);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pageConfigurationTabPageSelectorControl);
            this.Controls.Add(this.formBottomPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(650, 511);
            this.Name = "ParagraphEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reihe";
            this.Load += new System.EventHandler(this.ParagraphEditForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageConfigurationTabPageSelectorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.containerSettingsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.containerGroupControl)).EndInit();
            this.containerGroupControl.ResumeLayout(false);
            this.containerGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.containerInlineCssTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerInlineCssTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerCssClassTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerCssClassTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newContainerCheckBox.Properties)).EndInit();
            this.paragraphTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paragraphGroupControl)).EndInit();
            this.paragraphGroupControl.ResumeLayout(false);
            this.paragraphGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphInlineCssTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphInlineCssTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphCssClassTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphCssClassTextEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
