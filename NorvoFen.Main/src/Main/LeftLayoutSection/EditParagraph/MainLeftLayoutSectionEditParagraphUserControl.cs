/*
 * Provides the collapsible "Reihe" (row) editor for one paragraph in the left layout panel, built
 * on WinForms with DevExpress editors. It edits the paragraph's CSS class, its inline CSS and its
 * style fields, and it can make a new container start at this paragraph. DoInitialize binds the
 * embedded surface editor to Information.Paragraph and copies the item into the controls. User
 * edits flow back through FillControlsToItem and are announced through
 * MainLayoutControl.NotifyUiChangedByUser. The control's height is pinned to a collapsed or an
 * expanded value, and the expanded value is recomputed whenever the surface editor asks to change
 * its own height.
 */
using EltaTor.Logging;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.PageContent.Articles.Common.Main;
using NorvoFen.Main.PageContent.Articles.Styles.Css;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.Main.LeftLayoutSection.BaseEdit;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBase.Collections;
using DevExpress.XtraEditors;
using ZetaAsync;

namespace NorvoFen.Main.Main.LeftLayoutSection.EditParagraph
{
    public class MainLeftLayoutSectionEditParagraphUserControl : EditBaseUserControl, ISimpleLiveNameValueStorage, IDynamicDialogPartOwner, IDynamicDialogPartOwnerForm
    {
        /// <summary>
        /// Container created by checking the new-container box during the current binding.
        /// DoInitialize resets it to null and unchecking the box clears it. A second creation while
        /// it is set throws.
        /// </summary>
        private WebContainer _tempContainer;

        public WebContainer TempContainer
        {
            get { return _tempContainer; }
        }

        /// <summary>
        /// Whether the bound paragraph started a new container when DoInitialize ran.
        /// FillItemToControls copies it into the checkbox.
        /// </summary>
        private bool _initialIsNewContainerStart;
        /// <summary>
        /// DoInitialize sets this false before FillItemToControls sets the checkbox, so that
        /// programmatic change is ignored by newContainerCheckBox_CheckedChanged. It becomes true
        /// only once a non-null paragraph has been filled.
        /// </summary>
        private bool _everFilled;
        /// <summary>
        /// Makes checkEnableNewContainerCheckBox compute the checkbox's Enabled state only once per
        /// DoInitialize.
        /// </summary>
        private bool _everVisible;
        /// <summary>
        /// Set only in the constructor and only outside design mode. Until then,
        /// expandCollapseButtonControl_StateChanged ignores events, including any raised while
        /// InitializeComponent runs.
        /// </summary>
        private readonly bool _isInitialized;
        /// <summary>
        /// Stays 0 until the surface editor's MinHeightOfHostControlSet handler adjusts its height.
        /// That handler sets it to the bottom of the lowest visible control.
        /// </summary>
        private int _desiredExpandedHeight;
        /// <summary>
        /// Bottom of paragraphLabel. With the designer values this is 0 + 19 = 19 px, so only the
        /// header row shows when collapsed.
        /// </summary>
        private readonly int _desiredCollapsedHeight;

        private System.ComponentModel.IContainer components;

        public MainLeftLayoutSectionEditParagraphUserControl()
        {
            components = null;

            InitializeComponent();

            // Runtime-only setup. In the designer, only InitializeComponent runs.
            if (!DesignModeHelper.IsDesignMode)
            {
                paragraphTempControl.BackColor = Color.Transparent;
                _desiredCollapsedHeight = paragraphLabel.Bottom;
                // When the CSS boxes are shown, every edit in them is pushed live through
                // cssTextBox_EditValueChanged.
                if (ShowCssControls)
                {
                    paragraphCssClassTextBox.EditValueChanged += cssTextBox_EditValueChanged;
                    paragraphInlineCssTextBox.EditValueChanged += cssTextBox_EditValueChanged;
                }
                else
                {
                    Controls.Remove(paragraphCssClassLabel);
                    Controls.Remove(paragraphCssClassTextBox);
                    Controls.Remove(paragraphInlineCssLabel);
                    Controls.Remove(paragraphInlineCssTextBox);    
                    // Without the CSS boxes, the height is fixed at the editor's bottom: 58 + 14 =
                    // 72 px with the designer values. Equal minimum and maximum heights stop any
                    // resize.
                    var collapsedHeight = paragraphTempControl.Bottom;
                    this.MinimumSize = new Size(1, collapsedHeight);
                    this.MaximumSize = new Size(4096, collapsedHeight);
                    Height = collapsedHeight;
                }
                _isInitialized = true;

                // The control always starts collapsed.
                expandCollapseButtonControl.ExpandCollapseState = ExpandCollapseState.Collapsed;
                paragraphTempControl.InfoTextColorMode = MySimpleSvgPictureColorMode.ChangeToResourceColor3;
            }
        }

        /// <summary>
        /// True only for a bound paragraph that is not a symlink.
        /// </summary>
        public bool WantShow
        {
            get { return (Information?.Paragraph != null) && !Information.Paragraph.IsSymlink; }
        }

        #region IDynamicDialogPartOwner Members

        DynamicDialogPartConfigurationInformation IDynamicDialogPartOwner.AdditionalConfigurationInformation
        {
            get { return GetDynamicDialogPartConfigurationInformation(); }
        }

        Control IDynamicDialogPartOwnerForm.OwnerControl
        {
            get { return this; }
        }

        bool IDynamicDialogPartOwnerForm.CanAdjustControlHeight
        {
            get { return true; }
        }

        string IDynamicDialogPartOwnerForm.HeadlineText
        {
            get { return string.Empty; }
        }

        IDynamicDialogPartOwnerForm IDynamicDialogPartOwner.OwningForm
        {
            get { return this; }
        }

        Control IDynamicDialogPartOwner.OwningControl
        {
            get { return this; }
        }

        /// <summary>
        /// Distance between the CSS class label and its text box. Both sit at x = 14 in the
        /// designer, so this starts at 0.
        /// </summary>
        int IDynamicDialogPartOwner.WidestLabelWidth
        {
            get
            {
                return paragraphCssClassTextBox.Left - paragraphCssClassLabel.Left;
            }
            set
            {
                // A value of 0 or less hides both labels. The text boxes are then moved left to
                // the label position and widened by the same amount.
                if (value <= 0)
                {
                    paragraphCssClassLabel.Visible = false;
                    int moveBy = paragraphCssClassTextBox.Left - paragraphCssClassLabel.Left;
                    paragraphCssClassTextBox.Left = paragraphCssClassLabel.Left;
                    paragraphCssClassTextBox.Width += moveBy;

                    paragraphInlineCssLabel.Visible = false;
                    paragraphInlineCssTextBox.Left = paragraphInlineCssLabel.Left;
                    paragraphInlineCssTextBox.Width += moveBy;
                }
                else
                {
                    // Shifts both boxes right and shrinks them by the same amount so their right
                    // edges stay put. For a value of 100, a label width of 57 and margins of 3
                    // each, moveBy is 100 - 57 - 6 - 8 = 29. The inline box also uses the CSS
                    // class label's width.
                    int moveBy = (value
                                  - paragraphCssClassLabel.Width
                                  - paragraphCssClassTextBox.Margin.Left
                                  - paragraphCssClassTextBox.Margin.Right
                                  - 8);
                    paragraphCssClassTextBox.Left += moveBy;
                    paragraphCssClassTextBox.Width -= moveBy;

                    paragraphInlineCssTextBox.Left += moveBy;
                    paragraphInlineCssTextBox.Width -= moveBy;
                }
            }

        }

        bool IDynamicDialogPartOwner.WantSetFocus
        {
            get { return false; }
        }

        WebProject IDynamicDialogPartOwner.WebProject
        {
            // Returns null when no paragraph is bound. Information itself must not be null here.
            get { return Information.Paragraph?.WebProject; }
        }


        WebPage IDynamicDialogPartOwner.Page
        {
            get { return Information.Paragraph?.Page; }
        }

        WebArticle IDynamicDialogPartOwner.ArticleToEdit
        {
            get { return null; }
        }

        bool IDynamicDialogPartOwner.NoLabels
        {
            get { return false; }
        }

        int IDynamicDialogPartOwner.AdditionalHeightDeltaAdd
        {
            get { return 0; }
        }

        ISimpleLiveNameValueStorage IDynamicDialogPartOwner.LiveStorage
        {
            get { return this; }
        }
        
        bool IDynamicDialogPartOwner.AllowChangeHeightOfHostControl
        {
            get { return true; }
        }

        void IDynamicDialogPartOwner.NotifyControlValueChanged(
            WebStyleFieldDefinitionBase fieldDefinition, 
            object control, 
            object newControlValue, 
            bool isLive)
        {
            // The field definition, control and value are not used; only the live flag matters.
            notifyValueChanged(isLive);
        }

        /// <summary>
        /// Skips all work until the layout control has been filled once and a paragraph is bound.
        /// FillControlsToItem already raises a Normal notification, so each call notifies twice:
        /// first Normal, then Live or Normal.
        /// </summary>
        private void notifyValueChanged(bool isLive)
        {
            if (!MainLayoutControl.WasInitializedAndOnceFilled)
                return;

            if (Information.Paragraph == null)
                return;

            FillControlsToItem();

            MainLayoutControl.NotifyUiChangedByUser(isLive ? NotifyMode.Live : NotifyMode.Normal);
        }

        /// <summary>
        /// Same as notifyValueChanged, but without the WasInitializedAndOnceFilled check, and
        /// always in Live mode.
        /// </summary>
        void IDynamicDialogPartOwnerForm.NotifyNeedUpdatePreview()
        {
            if (Information.Paragraph == null)
                return;

            FillControlsToItem();

            MainLayoutControl.NotifyUiChangedByUser(NotifyMode.Live);
        }

        #endregion  //  IDynamicDialogPartOwner Members

        #region ISimpleLiveNameValueStorage Members

        /// <summary>
        /// The storage is flat, with no parent and no children.
        /// </summary>
        ISimpleLiveNameValueStorage ISimpleLiveNameValueStorage.Parent
        {
            get { return null; }
        }

        ISimpleLiveNameValueStorage[] ISimpleLiveNameValueStorage.Children
        {
            get { return null; }
        }

        /// <summary>
        /// Reads the current unsaved value from the surface editor rather than from the paragraph,
        /// and returns fallBack when the editor yields null.
        /// </summary>
        string ISimpleLiveNameValueStorage.GetValueForKey(string key, string fallBack)
        {
            string value;
            paragraphTempControl.ReadControlData(key, out value, false, false, new AdditionalExchangeOptions());
            return value ?? fallBack;
        }

        #endregion  //  ISimpleLiveNameValueStorage Members

        /// <summary>
        /// Controls placed under the surface editor that must move when it resizes. The list is
        /// empty when the CSS controls were removed in the constructor.
        /// </summary>
        private IEnumerable<Control> controlsBelow
        { 
            get { return ShowCssControls ? new Control[] { paragraphCssClassLabel, paragraphCssClassTextBox, paragraphInlineCssLabel, paragraphInlineCssTextBox } : new Control[] {}; }
        }

        /// <summary>
        /// Rebinds the control to Information.Paragraph. The steps run in order: reset per-binding
        /// state, connect the editor, compute the checkbox state, fill the controls, refresh the
        /// UI. With no paragraph, only the base initialization runs.
        /// </summary>
        protected override void DoInitialize()
        {
            base.DoInitialize();

            if (Information.Paragraph == null)
                return;

            _tempContainer = null;
            _everFilled = false;
            _initialIsNewContainerStart = Information.Container.IsNewContainerStart(Information.Paragraph);

            // The height handler is attached only on the first Connect, so later Reconnect calls
            // do not stack duplicate handlers.
            if (!paragraphTempControl.HasEverConnected)
            {
                paragraphTempControl.MinHeightOfHostControlSet += (sender, e) =>
                {
                    LogCentral.Current.Info(string.Format("MinHeightOfHostControlSet for paragraph called. Suggested height is „{0}“, did adjust is „{1}“.", e.SuggestedValue, e.DidAdjust));
                    if (e.DidAdjust)
                    {
                        var control = (Control)sender;
                        // Example: the editor is 14 px high and the suggested height is 120. Delta
                        // is -106, the editor becomes 120 px high, and each control below moves
                        // down 106 px, so the CSS label goes from 83 to 189.
                        int delta = control.Height - e.SuggestedValue;
                        control.Height -= delta;
                        controlsBelow.ForEach(d => d.Top -= delta);
                        _desiredExpandedHeight = (ShowCssControls ? paragraphInlineCssTextBox.Bottom : paragraphTempControl.Bottom);
                        // Reapplies the pinned height for whichever state is current, so an
                        // expanded control grows at once.
                        var height = (expandCollapseButtonControl.ExpandCollapseState == ExpandCollapseState.Expanded) ? _desiredExpandedHeight : _desiredCollapsedHeight;
                        MinimumSize = new Size(1, height);
                        MaximumSize = new Size(4096, height);
                        Height = height;
                    }
                };
                paragraphTempControl.Connect(this, Information.Paragraph, null);
            }
            else
            {
                paragraphTempControl.Reconnect(Information.Paragraph);
            }

            _everVisible = false;

            checkEnableNewContainerCheckBox();

            FillItemToControls();
            PerformUpdateUI(null);
        }

        public override void FillItemToControls()
        {
            base.FillItemToControls();

            //  Befüllt Controls mit den Daten des Eingabeobjektes.
            newContainerCheckBox.Checked = _initialIsNewContainerStart;

            // The ID label shows only when ShowIDs is set. It is emptied when no paragraph is
            // bound.
            idLabel.Visible = ShowIDs;

            if (Information.Paragraph != null)
            {
                paragraphCssClassTextBox.Text = Information.Paragraph.CssClass;
                paragraphInlineCssTextBox.Text = Information.Paragraph.InlineCss;
                paragraphTempControl.ExchangeControlsData(
                    DataExchangeDirection.ToControlFromItem,
                    false,
                    true,
                    this);

                _everFilled = true;

                idLabel.Text = $"ID {Information.Paragraph.ID}";
            }
            else
            {
                idLabel.Text = string.Empty;
            }
        }

        /// <summary>
        /// Commits control values to the paragraph. Callers are Enter in a CSS box, Validated, live
        /// edits and preview requests. The CSS values are trimmed before being stored.
        /// </summary>
        public override void FillControlsToItem()
        {
            base.FillControlsToItem();

            if (Information.Paragraph != null)
            {
                // Reloads before writing so that the control values are applied on top of freshly
                // loaded data. The flag is cleared first, so the reload happens once per request.
                if (Information.NeedReloadParagraph)
                {
                    Information.NeedReloadParagraph = false;
                    Information.Paragraph.Reload();
                }

                //  Schreibt Daten aus den Controls in das Eingabeobjekt.
                Information.Paragraph.CssClass = paragraphCssClassTextBox.Text.Trim();
                Information.Paragraph.InlineCss = paragraphInlineCssTextBox.Text.Trim();

                paragraphTempControl.ExchangeControlsData(
                    DataExchangeDirection.FromControlToItem,
                    false,
                    true,
                    this);

                MainLayoutControl.NotifyUiChangedByUser(NotifyMode.Normal);
            }
        }

        /// <summary>
        /// Disables the checkbox when the page has no paragraphs in this area (area names compared
        /// case-insensitively). It is also disabled when this paragraph is the first one returned
        /// for the area.
        /// </summary>
        private void checkEnableNewContainerCheckBox()
        {
            if (!_everVisible)
            {
                _everVisible = true;
                var paragraphs = AppHost.MainHost.Instance.WebProject.ParagraphManager.GetParagraphsForPage(Information.PageID()).Where(p => p.AreaName.EqualsNoCase(Information.AreaName())).ToList();
                if (paragraphs.None())
                {
                    newContainerCheckBox.Enabled = false;
                }
                else
                {
                    newContainerCheckBox.Enabled = !(paragraphs.First().ID == Information.ParagraphID());
                }
            }
        }

        private void paragraphCssClassTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits the CSS class immediately, without waiting for focus to leave.
            if (e.KeyCode == Keys.Return)
            {
                FillControlsToItem();
            }
        }

        private void paragraphInlineCssTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FillControlsToItem();
            }
        }

        /// <summary>
        /// Forwards a layout pass to the embedded surface editor.
        /// </summary>
        public void EnforceLayout()
        {
            paragraphTempControl.EnforceLayout();
        }

        /// <summary>
        /// Commits when focus leaves the box after validation.
        /// </summary>
        private void paragraphCssClassTextBox_Validated(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        private void paragraphInlineCssTextBox_Validated(object sender, EventArgs e)
        {
            FillControlsToItem();
        }

        /// <summary>
        /// An external change updates the button without raising StateChanged, so ExpandCollapse is
        /// not entered a second time.
        /// </summary>
        protected override void DoHandleExpandCollapsedChanged(bool expanded, bool fromExternal)
        {
            base.DoHandleExpandCollapsedChanged(expanded, fromExternal);

            if (fromExternal)
                expandCollapseButtonControl.SetStateWithoutEventTriggers(expanded ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed);
        }

        /// <summary>
        /// IsInsideExpandCollapse blocks re-entry while the height and enabled states change.
        /// </summary>
        public override void ExpandCollapse(bool expanded, bool fromExternal)
        {
            if (IsInsideExpandCollapse)
                return;
            IsInsideExpandCollapse = true;
            var height = expanded ? _desiredExpandedHeight : _desiredCollapsedHeight;
            this.MinimumSize = new Size(1, height);
            this.MaximumSize = new Size(4096, height);
            Height = height;

            // When collapsed, only controls whose top is above 19 px stay enabled, which means the
            // header row. The checkbox is skipped because checkEnableNewContainerCheckBox governs
            // its Enabled state. Controls without a handle are left alone.
            this.Controls.Cast<Control>()
                .Where(c => c.IsHandleCreated)
                .Where(c => c != newContainerCheckBox)
                .ForEach(c => c.Enabled = ( expanded || c.Top < paragraphLabel.Bottom));

            NotifyExpandCollapseChanged(expanded, fromExternal);
            IsInsideExpandCollapse = false;
        }

        private void expandCollapseButtonControl_StateChanged(object sender, EventArgs e)
        {
            if (!_isInitialized)
                return;

            // Button-driven changes always count as internal (fromExternal = false).
            var expanded = expandCollapseButtonControl.ExpandCollapseState == ExpandCollapseState.Expanded;
            ExpandCollapse(expanded, false);
        }

        private void paragraphLabel_Click(object sender, EventArgs e)
        {
            // Toggling raises StateChanged, which then runs ExpandCollapse.
            expandCollapseButtonControl.ToggleExpandCollapseState();
        }

        private void newContainerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only after a fill and while the box is enabled. Programmatic changes made
            // during DoInitialize therefore change no data.
            if (_everFilled && newContainerCheckBox.Enabled)
            {
                WebContainer oldContainer = null;
                if (newContainerCheckBox.Checked)
                {
                    // Ein neuer Container soll erstellt werden.
                    if (_tempContainer == null)
                    {
                        // Container muss verschoben und für alle nachfolgenden Artikel und Absätze eine ContainerID gesetzt werden.
                        WebParagraphCollection paragraphsToBind = Information.Paragraph.GetFollowingSiblingsPlusMe();
                        // Both sibling lists are captured before the new container is stored, so
                        // it is not part of either list.
                        WebContainerCollection containersToMove = Information.Container.GetFollowingSiblingsExcludingMe();
                        // The new container goes right after the current one: a current position
                        // of 3 gives 4, and with no current container the position is 1.
                        _tempContainer = new WebContainer(AppHost.MainHost.Instance.WebProject)
                        {
                            PageID = Information.PageID(),
                            AreaName = Information.AreaName(),
                            OrderPosition = ((Information.Container?.OrderPosition ?? 0) + 1),
                        };
                        _tempContainer.Store();
                        MainLayoutControl.ContainerControl.Reconnect(_tempContainer);
                        // Alle Container, die hinter _tempContainer liegen, nach hinten verschieben
                        int newPosition = _tempContainer.OrderPosition + 1;
                        // Renumbers the following containers upward from the new position + 1. For
                        // example, 4 and 5 become 5 and 6. Only containers whose position actually
                        // changes are stored.
                        containersToMove.Index(newPosition).ForEach(c =>
                            {
                                if (c.Value.OrderPosition != c.Key)
                                {
                                    c.Value.OrderPosition = c.Key;
                                    c.Value.StoreOrderPosition(new OrderPositionStoreInformation { StoreInformation = StoreInformation.All });
                                }
                            });
                        // Alle Paragraphen mit auf den neuen Container verschieben
                        paragraphsToBind.ForEach(p =>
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
                    else
                    {
                        throw new Exception($"Unerwarteter Zustand beim Container: Hat bereits einen temporären Container mit ID {_tempContainer.ID} und möchte noch einen haben.");
                    }
                }
                else
                {
                    // Der neue Container soll wieder entfernt werden.
                    var currentContainer = _tempContainer ?? Information.Container;
                    // Unchecking merges the current container, whether the temporary one or the
                    // bound one, into the container before it. Without a previous container,
                    // nothing is moved or deleted.
                    var previousContainer = currentContainer?.PreviousContainer();
                    if (previousContainer != null)
                    {
                        // Moved paragraphs are appended after the previous container's last
                        // paragraph. If that last paragraph is at 5, they get 6, 7 and so on; an
                        // empty previous container gives 1, 2 and so on.
                        int orderPosition = (previousContainer.Paragraphs.LastOrDefault()?.OrderPosition ?? 0) + 1;
                        WebParagraphCollection paragraphsToBind = currentContainer.Paragraphs;
                        paragraphsToBind.Index().ForEach(p =>
                        {
                            p.Value.OrderPosition = orderPosition + p.Key;
                            p.Value.ContainerID = previousContainer.ID;
                            p.Value.Store();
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
                        // The recycler is notified before the deletion, and the deleted container
                        // is kept for the final notification.
                        var deletionNotifier = new RecyclerItemDeletionNotifier(Information.WebProject());
                        deletionNotifier.NotifyAboutToDelete(currentContainer, false);
                        oldContainer = currentContainer;
                        currentContainer.Delete();
                    }
                    // For a container that existed before this binding, Information.Container is
                    // pointed at the previous container and the container control is reconnected
                    // to it.
                    if (_tempContainer == null)
                    {
                        Information.Container = null;
                        Information.Container = previousContainer;
                        MainLayoutControl.ContainerControl.Reconnect(Information.Container);
                    }
                    else
                    {
                        _tempContainer = null;
                    }
                }
                // oldContainer is null unless a container was deleted in this call.
                MainLayoutControl.NotifyContainerOnOffChangedToLayoutInlineEditing(newContainerCheckBox.Checked, _tempContainer, Information.Paragraph, oldContainer);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The height math relies on these positions: header bottom 19, editor at
        /// 58 with height 14, CSS boxes at 99 and 155 with height 30. The last box's bottom is 185,
        /// which equals the initial control height.
        /// </summary>
        private void InitializeComponent()
        {
            this.paragraphInlineCssTextBox = new NorvoFen.Main.PageContent.Articles.Styles.Css.InlineCssTextEditBase();
            this.paragraphCssClassTextBox = new NorvoFen.Main.PageContent.Articles.Styles.Css.CssClassTextEditBase();
            this.paragraphInlineCssLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
            this.paragraphCssClassLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelSmallControl();
            this.paragraphTempControl = new NorvoFen.Main.PageContent.Articles.Common.Main.ArticleSurfaceEditorUserControl();
            this.paragraphLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelBoldControl();
            this.expandCollapseButtonControl = new NorvoFen.Main.Main.LeftLayoutSection.BaseEdit.ExpandCollapseButtonControl();
            this.newContainerCheckBox = new NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit();
            this.idLabel = new NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit.MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphInlineCssTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphInlineCssTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphCssClassTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphCssClassTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newContainerCheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // paragraphInlineCssTextBox
            // 
            this.paragraphInlineCssTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paragraphInlineCssTextBox.CueText = null;
            this.paragraphInlineCssTextBox.Location = new System.Drawing.Point(14, 155);
            this.paragraphInlineCssTextBox.Name = "paragraphInlineCssTextBox";
            this.paragraphInlineCssTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paragraphInlineCssTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.paragraphInlineCssTextBox.Properties.Appearance.Options.UseFont = true;
            this.paragraphInlineCssTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.paragraphInlineCssTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.paragraphInlineCssTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paragraphInlineCssTextBox.Properties.AutoHeight = false;
            this.paragraphInlineCssTextBox.Properties.NullValuePrompt = null;
            this.paragraphInlineCssTextBox.Size = new System.Drawing.Size(237, 30);
            this.paragraphInlineCssTextBox.TabIndex = 7;
            this.paragraphInlineCssTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.paragraphInlineCssTextBox_KeyDown);
            this.paragraphInlineCssTextBox.Validated += new System.EventHandler(this.paragraphInlineCssTextBox_Validated);
            // 
            // paragraphCssClassTextBox
            // 
            this.paragraphCssClassTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paragraphCssClassTextBox.CueText = null;
            this.paragraphCssClassTextBox.Location = new System.Drawing.Point(14, 99);
            this.paragraphCssClassTextBox.Name = "paragraphCssClassTextBox";
            this.paragraphCssClassTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paragraphCssClassTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.paragraphCssClassTextBox.Properties.Appearance.Options.UseFont = true;
            this.paragraphCssClassTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.paragraphCssClassTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.paragraphCssClassTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.paragraphCssClassTextBox.Properties.AutoHeight = false;
            this.paragraphCssClassTextBox.Properties.NullValuePrompt = null;
            this.paragraphCssClassTextBox.Size = new System.Drawing.Size(237, 30);
            this.paragraphCssClassTextBox.TabIndex = 5;
            this.paragraphCssClassTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.paragraphCssClassTextBox_KeyDown);
            this.paragraphCssClassTextBox.Validated += new System.EventHandler(this.paragraphCssClassTextBox_Validated);
            // 
            // paragraphInlineCssLabel
            // 
            this.paragraphInlineCssLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paragraphInlineCssLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.paragraphInlineCssLabel.Appearance.Options.UseFont = true;
            this.paragraphInlineCssLabel.Appearance.Options.UseForeColor = true;
            this.paragraphInlineCssLabel.IsGrayed = false;
            this.paragraphInlineCssLabel.Location = new System.Drawing.Point(14, 139);
            this.paragraphInlineCssLabel.Name = "paragraphInlineCssLabel";
            this.paragraphInlineCssLabel.Size = new System.Drawing.Size(55, 13);
            this.paragraphInlineCssLabel.TabIndex = 6;
            this.paragraphInlineCssLabel.Text = "&Inline-CSS:";
            // 
            // paragraphCssClassLabel
            // 
            this.paragraphCssClassLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paragraphCssClassLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.paragraphCssClassLabel.Appearance.Options.UseFont = true;
            this.paragraphCssClassLabel.Appearance.Options.UseForeColor = true;
            this.paragraphCssClassLabel.IsGrayed = false;
            this.paragraphCssClassLabel.Location = new System.Drawing.Point(14, 83);
            this.paragraphCssClassLabel.Name = "paragraphCssClassLabel";
            this.paragraphCssClassLabel.Size = new System.Drawing.Size(57, 13);
            this.paragraphCssClassLabel.TabIndex = 4;
            this.paragraphCssClassLabel.Text = "CSS-&Klasse:";
            // 
            // paragraphTempControl
            // 
            this.paragraphTempControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paragraphTempControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.paragraphTempControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.paragraphTempControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.paragraphTempControl.Appearance.Options.UseBackColor = true;
            this.paragraphTempControl.Appearance.Options.UseFont = true;
            this.paragraphTempControl.Appearance.Options.UseForeColor = true;
            this.paragraphTempControl.AutoScrollPositionX = 0;
            this.paragraphTempControl.AutoScrollPositionY = 0;
            this.paragraphTempControl.Location = new System.Drawing.Point(14, 58);
            this.paragraphTempControl.Margin = new System.Windows.Forms.Padding(0);
            this.paragraphTempControl.Name = "paragraphTempControl";
            this.paragraphTempControl.Size = new System.Drawing.Size(237, 14);
            this.paragraphTempControl.TabIndex = 3;
            // 
            // paragraphLabel
            // 
            this.paragraphLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.paragraphLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.paragraphLabel.Appearance.Options.UseFont = true;
            this.paragraphLabel.Appearance.Options.UseForeColor = true;
            this.paragraphLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.paragraphLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.paragraphLabel.IsGrayed = false;
            this.paragraphLabel.Location = new System.Drawing.Point(14, 0);
            this.paragraphLabel.Name = "paragraphLabel";
            this.paragraphLabel.Size = new System.Drawing.Size(37, 19);
            this.paragraphLabel.TabIndex = 0;
            this.paragraphLabel.Text = "Reihe";
            this.paragraphLabel.Click += new System.EventHandler(this.paragraphLabel_Click);
            // 
            // expandCollapseButtonControl
            // 
            this.expandCollapseButtonControl.BackColor = System.Drawing.Color.Transparent;
            this.expandCollapseButtonControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.expandCollapseButtonControl.ExpandCollapseState = NorvoFen.Main.Main.LeftLayoutSection.BaseEdit.ExpandCollapseState.Collapsed;
            this.expandCollapseButtonControl.Location = new System.Drawing.Point(0, 4);
            this.expandCollapseButtonControl.Name = "expandCollapseButtonControl";
            this.expandCollapseButtonControl.Size = new System.Drawing.Size(12, 12);
            this.expandCollapseButtonControl.TabIndex = 1;
            this.expandCollapseButtonControl.TabStop = false;
            this.expandCollapseButtonControl.StateChanged += new System.EventHandler(this.expandCollapseButtonControl_StateChanged);
            // 
            // newContainerCheckBox
            // 
            this.newContainerCheckBox.Location = new System.Drawing.Point(14, 32);
            this.newContainerCheckBox.Name = "newContainerCheckBox";
            this.newContainerCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.newContainerCheckBox.Properties.Appearance.Options.UseFont = true;
            this.newContainerCheckBox.Properties.AutoWidth = true;
            this.newContainerCheckBox.Properties.Caption = "Hier beginnt ein neuer Container";
            this.newContainerCheckBox.Size = new System.Drawing.Size(224, 19);
            this.newContainerCheckBox.TabIndex = 2;
            this.newContainerCheckBox.CheckedChanged += new System.EventHandler(this.newContainerCheckBox_CheckedChanged);
            // 
            // idLabel
            // 
            this.idLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.idLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.idLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(79)))), ((int)(((byte)(79)))));
            this.idLabel.Appearance.Options.UseFont = true;
            this.idLabel.Appearance.Options.UseForeColor = true;
            this.idLabel.Appearance.Options.UseTextOptions = true;
            this.idLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.idLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.idLabel.IsGrayed = true;
            this.idLabel.Location = new System.Drawing.Point(184, 0);
            this.idLabel.Name = "idLabel";
            this.idLabel.Size = new System.Drawing.Size(67, 19);
            this.idLabel.TabIndex = 8;
            this.idLabel.Text = "ID {ID}";
            this.idLabel.Visible = false;
            // 
            // MainLeftLayoutSectionEditParagraphUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.idLabel);
            this.Controls.Add(this.newContainerCheckBox);
            this.Controls.Add(this.expandCollapseButtonControl);
            this.Controls.Add(this.paragraphInlineCssTextBox);
            this.Controls.Add(this.paragraphCssClassTextBox);
            this.Controls.Add(this.paragraphInlineCssLabel);
            this.Controls.Add(this.paragraphCssClassLabel);
            this.Controls.Add(this.paragraphTempControl);
            this.Controls.Add(this.paragraphLabel);
            this.Name = "MainLeftLayoutSectionEditParagraphUserControl";
            this.Size = new System.Drawing.Size(251, 185);
            ((System.ComponentModel.ISupportInitialize)(this.paragraphInlineCssTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphInlineCssTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphCssClassTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paragraphCssClassTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newContainerCheckBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MyCheckEdit newContainerCheckBox;
        private InlineCssTextEditBase paragraphInlineCssTextBox;
        private CssClassTextEditBase paragraphCssClassTextBox;
        private MyLabelSmallControl paragraphInlineCssLabel;
        private MyLabelSmallControl paragraphCssClassLabel;
        /// <summary>
        /// Surface editor for the paragraph's style fields. It is also the source for
        /// GetValueForKey.
        /// </summary>
        private ArticleSurfaceEditorUserControl paragraphTempControl;
        private MyLabelBoldControl paragraphLabel;
        private ExpandCollapseButtonControl expandCollapseButtonControl;
        private MyLabelControl idLabel;

        /// <summary>
        /// Wired only when ShowCssControls is true. Each keystroke edit triggers a live commit.
        /// </summary>
        private void cssTextBox_EditValueChanged(object sender, EventArgs args)
        {
            notifyValueChanged(true);
        }
    }
}
