/*
 * Hosts the left-hand layout editing panel that sits beside a Chromium preview. When the preview
 * reports a selection as JSON, the panel parses it, fills a stack of editors for container,
 * paragraph, column and article (each with a symlink twin) and shows only those that the selection
 * and the user's page permission allow. Edits flow back through NotifyUiChangedByUser, which
 * serializes the current values for the preview script and then stores the edited objects on a
 * thread-pool worker under a lock. The child controls are built lazily when the panel first gets a
 * parent, so NotifyChangeLayoutUI and Clear expect that to have happened. Two flags,
 * _ignoreValueChanges and _inside, keep editor filling and outgoing notifications from feeding
 * back into each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EltaTor.Logging;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.LeftLayoutSection.BaseEdit;
using NorvoFen.Main.Main.LeftLayoutSection.EditArticle;
using NorvoFen.Main.Main.LeftLayoutSection.EditColumn;
using NorvoFen.Main.Main.LeftLayoutSection.EditContainer;
using NorvoFen.Main.Main.LeftLayoutSection.EditParagraph;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.JavaScriptCommunication;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

namespace NorvoFen.Main.Main.LeftLayoutSection
{
    /// <summary>
    /// Registers as a command-routing target but handles no commands itself; the interface members
    /// at the end only forward UI-update requests.
    /// </summary>
    public class MainLeftLayoutSectionUserControl : MyScrollableControl, IUICommandRoutingTarget
    {
        /// <summary>
        /// True only while updateDetails fills the editors. Both outgoing notification methods
        /// return at once while it is set, so any notification raised by an editor during filling
        /// never reaches Chromium.
        /// </summary>
        private bool _ignoreValueChanges;

        /// <summary>
        /// The last selection JSON received from the preview. It is parsed into _selectedObject and
        /// echoed back unchanged inside every layoutUIValueChanged message.
        /// </summary>
        private JObject _currentJsonFromChromium = null;
        
        /// <summary>
        /// Serializes coreInnerStore calls. These run on thread-pool workers and could otherwise
        /// overlap when edits arrive faster than the stores finish.
        /// </summary>
        private readonly object _storingLock = new object();

        /// <summary>
        /// Stops NotifyChangeLayoutUI from starting a nested refill while updateDetails is still
        /// running.
        /// </summary>
        private bool _insideNotifyChangeLayoutUI = false;

        /// <summary>
        /// Parsed form of _currentJsonFromChromium. It is null before the first selection and after
        /// Clear, and the info panels and the permission check read null as "nothing selected".
        /// </summary>
        private InlineEditingSelectionInformation _selectedObject = null;

        /// <summary>
        /// Re-entrancy flag shared by both outgoing notifications. In Normal mode it stays true
        /// until the background store finishes, so notifications that arrive during a store are
        /// dropped.
        /// </summary>
        private bool _inside = false;

        /// <summary>
        /// All editors and info panels are created in doCreateControls and stay null until the
        /// panel first gets a parent.
        /// </summary>
        private MainLeftLayoutSectionEditNothingSelectedUserControl _nothingSelectedInfoControl;
        private MainLeftLayoutSectionEditNoPermissionsUserControl _noPermissionsInfoControl;
        private MainLeftLayoutSectionEditNothingAvailableUserControl _nothingAvailableInfoControl;
        private MainLeftLayoutSectionEditArticleUserControl _articleEditUserControl;
        private MainLeftLayoutSectionEditColumnUserControl _columnEditUserControl;
        private MainLeftLayoutSectionEditContainerUserControl _containerEditUserControl;
        private MainLeftLayoutSectionEditParagraphUserControl _paragraphEditUserControl;
        private MainLeftLayoutSectionEditSymlinkArticleUserControl _symlinkArticleEditUserControl;
        private MainLeftLayoutSectionEditSymlinkColumnUserControl _symlinkColumnEditUserControl;
        private MainLeftLayoutSectionEditSymlinkContainerUserControl _symlinkContainerEditUserControl;
        private MainLeftLayoutSectionEditSymlinkParagraphUserControl _symlinkParagraphEditUserControl;

        public MainLeftLayoutSectionUserControl()
        {
            // The routing registration and the skin lookups run only outside the designer, because
            // they need the running application's engine and skin manager.
            if (DesignModeHelper.IsDesignMode == false)
            {
                UICommandRoutingEngine.Current.AddTarget(this);
                // die Steuerelemente müssen einen gewissen Abstand rundherum haben
                this.Padding = new Padding(6, 4, 16, 16);
                
                // der Skinning Manager muss initialisiert sein, damit die Farben der Hintergründe der Steuerelemente, die
                // bei den Skins variieren, korrekt zugewiesen werden.
                this.BackColor = ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.NormalBackgroundColor;
            }
        }

        private void checkSaveCurrentState()
        {
            if (this.WasInitializedAndOnceFilled && this.Controls.Count > 0)
            {
            }
        }

        /// <summary>
        /// Controls.Count serves as the "already built" marker, so the editors are created at most
        /// once however often the parent changes.
        /// </summary>
        private void checkDoCreateControls()
        {
            if (this.Controls.Count <= 0)
            {
                doCreateControls();
            }
        }

        private void doCreateControls()
        {
            // The TabIndex values in these initializers are overwritten at the end of this method
            // by each control's position in the list.
            this._nothingSelectedInfoControl = new MainLeftLayoutSectionEditNothingSelectedUserControl()
                                     {
                                         TabIndex = 1,
                                         Dock = DockStyle.Top,
                                         Visible = true,
                                         Margin = new Padding(0),
                                         Padding = new Padding(0)
                                     };
            this._noPermissionsInfoControl = new MainLeftLayoutSectionEditNoPermissionsUserControl()
            {
                TabIndex = 1,
                Dock = DockStyle.Top,
                Visible = false,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };
            this._nothingAvailableInfoControl = new MainLeftLayoutSectionEditNothingAvailableUserControl()
            {
                TabIndex = 2,
                Dock = DockStyle.Top,
                Visible = false,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };
            this._containerEditUserControl = new MainLeftLayoutSectionEditContainerUserControl()
            {
                TabIndex = 3,
                Dock = DockStyle.Top,
                Visible = false,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };
            this._paragraphEditUserControl = new MainLeftLayoutSectionEditParagraphUserControl()
            {
                TabIndex = 4,
                Dock = DockStyle.Top,
                Visible = false,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };
            this._columnEditUserControl = new MainLeftLayoutSectionEditColumnUserControl()
            {
                TabIndex = 5,
                Dock = DockStyle.Top,
                Visible = false,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };
            this._articleEditUserControl = new MainLeftLayoutSectionEditArticleUserControl()
            {
                TabIndex = 6,
                Dock = DockStyle.Top,
                Visible = false,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };
            this._symlinkContainerEditUserControl = new MainLeftLayoutSectionEditSymlinkContainerUserControl()
                                                   {
                                                       TabIndex = 3,
                                                       Dock = DockStyle.Top,
                                                       Visible = false,
                                                       Margin = new Padding(0),
                                                       Padding = new Padding(0)
                                                   };
            this._symlinkParagraphEditUserControl = new MainLeftLayoutSectionEditSymlinkParagraphUserControl()
                                                    {
                                                        TabIndex = 4,
                                                        Dock = DockStyle.Top,
                                                        Visible = false,
                                                        Margin = new Padding(0),
                                                        Padding = new Padding(0)
                                                    };
            this._symlinkColumnEditUserControl = new MainLeftLayoutSectionEditSymlinkColumnUserControl()
                                                 {
                                                     TabIndex = 5,
                                                     Dock = DockStyle.Top,
                                                     Visible = false,
                                                     Margin = new Padding(0),
                                                     Padding = new Padding(0)
                                                 };
            this._symlinkArticleEditUserControl = new MainLeftLayoutSectionEditSymlinkArticleUserControl()
                                                 {
                                                     TabIndex = 6,
                                                     Dock = DockStyle.Top,
                                                     Visible = false,
                                                     Margin = new Padding(0),
                                                     Padding = new Padding(0)
                                                 };
            // Any editor's expand or collapse re-runs the visibility pass. The event's
            // FromExternal flag is passed as comingFromInlineEditing, which decides whether the
            // selection scope may expand or collapse the editors.
            this._articleEditUserControl.ExpandCollapseChanged += (sender, e) => this.repositionAndEnableDisableControls(e.FromExternal);
            this._containerEditUserControl.ExpandCollapseChanged += (sender, e) => this.repositionAndEnableDisableControls(e.FromExternal);
            this._paragraphEditUserControl.ExpandCollapseChanged += (sender, e) => this.repositionAndEnableDisableControls(e.FromExternal);
            this._columnEditUserControl.ExpandCollapseChanged += (sender, e) => this.repositionAndEnableDisableControls(e.FromExternal);
            this._symlinkArticleEditUserControl.ExpandCollapseChanged += (sender, e) => this.repositionAndEnableDisableControls(e.FromExternal);
            this._symlinkContainerEditUserControl.ExpandCollapseChanged += (sender, e) => this.repositionAndEnableDisableControls(e.FromExternal);
            this._symlinkParagraphEditUserControl.ExpandCollapseChanged += (sender, e) => this.repositionAndEnableDisableControls(e.FromExternal);
            this._symlinkColumnEditUserControl.ExpandCollapseChanged += (sender, e) => this.repositionAndEnableDisableControls(e.FromExternal);

            // This list fixes both the tab order and the top-to-bottom stacking. Each editor is
            // followed by its symlink twin, and for container, paragraph and column also by the
            // DeltaAfterPanel spacer that the editor exposes.
            var controlsInOrder = new List<Control>
                                  {
                                    this._nothingSelectedInfoControl,                                 
                                    this._noPermissionsInfoControl,                              
                                    this._nothingAvailableInfoControl,                              
                                    
                                    this._containerEditUserControl,
                                    this._symlinkContainerEditUserControl, 
                                    this._containerEditUserControl.DeltaAfterPanel,

                                    this._paragraphEditUserControl,
                                    this._symlinkParagraphEditUserControl, 
                                    this._paragraphEditUserControl.DeltaAfterPanel,

                                    this._columnEditUserControl,
                                    this._symlinkColumnEditUserControl, 
                                    this._columnEditUserControl.DeltaAfterPanel,

                                    this._articleEditUserControl,
                                    this._symlinkArticleEditUserControl, 

                                  };
            // When the article editor shows neither fields nor CSS, the article pair and the
            // spacer before it are dropped from the list. They are then never added to Controls,
            // although the fields still hold the instances.
            if (this._articleEditUserControl.ShowArticleFields == false && this._articleEditUserControl.ShowCssControls == false)
            {
                controlsInOrder.Remove(this._columnEditUserControl.DeltaAfterPanel);
                controlsInOrder.Remove(this._articleEditUserControl);
                controlsInOrder.Remove(this._symlinkArticleEditUserControl);
            }
            // Tab indices are renumbered from list position, starting at 1. With all 14 entries
            // the no-selection info gets 1 and the symlink article editor gets 14; with the three
            // article-related entries removed, the last index is 11.
            controlsInOrder.Index().ForEach(ii => ii.Value.TabIndex = ii.Key + 1);
            this.Controls.AddRange(controlsInOrder.ToArray());
        }

        /// <summary>
        /// The controls are built on the first parent change rather than in the constructor. Later
        /// parent changes find Controls non-empty and skip the build.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            this.checkDoCreateControls();
        }

        /// <summary>
        /// Both accessors ignore the assigned value and use the current skin's tree-list
        /// background. The panel therefore always follows the active skin, including for the
        /// assignment made in the constructor.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.NormalBackgroundColor;
            }
            set
            {
                base.BackColor = ProducerSkinManager.Instance.CurrentSkin.MainFormTreeListAppearanceInfos.NormalBackgroundColor;
            }
        }

        /// <summary>
        /// These four properties return null until doCreateControls has run.
        /// </summary>
        public MainLeftLayoutSectionEditArticleUserControl ArticleControl => _articleEditUserControl;
        public MainLeftLayoutSectionEditColumnUserControl ColumnControl => _columnEditUserControl;
        public MainLeftLayoutSectionEditParagraphUserControl ParagraphControl => _paragraphEditUserControl;
        public MainLeftLayoutSectionEditContainerUserControl ContainerControl => _containerEditUserControl;

        /// <summary>
        /// Entry point for a new selection from the preview. WasInitializedAndOnceFilled is cleared
        /// first and set again only at the end of updateDetails, so it stays false if filling
        /// throws; the received JSON is logged in indented form.
        /// </summary>
        public void NotifyChangeLayoutUI(JObject json)
        {
            // A call arriving while a refill is already in progress is ignored.
            if (_insideNotifyChangeLayoutUI) return;

            this.checkSaveCurrentState();
            this.WasInitializedAndOnceFilled = false;
            this._currentJsonFromChromium = json;
            EltaTor.Logging.LogCentral.Current.Info("-----");
            EltaTor.Logging.LogCentral.Current.Info(
                "[MainLeftLayoutSectionUserControl] Receiving call of „NotifyChangeLayoutUI“ from Chromium with JSON:");
            EltaTor.Logging.LogCentral.Current.Info(
                Logger.IndentText(json.ToString(Formatting.Indented), "    "));
            EltaTor.Logging.LogCentral.Current.Info("-----");
            this._insideNotifyChangeLayoutUI = true;
            this.updateDetails();
            this._insideNotifyChangeLayoutUI = false;
        }

        /// <summary>
        /// Returns the panel to the "nothing selected" state: it forgets the selection and the
        /// JSON, hides every child including the spacers, and shows only the no-selection info. It
        /// dereferences _nothingSelectedInfoControl, so the controls must already exist.
        /// </summary>
        public void Clear()
        {
            this.checkSaveCurrentState();
            this._selectedObject = null;
            this._currentJsonFromChromium = null;
            this.WasInitializedAndOnceFilled = false;
            this.Controls.Cast<Control>().ForEach(c => c.Visible = false);
            this._nothingSelectedInfoControl.Visible = true;
            this.adjustAutoScrollMinSize();
        }

        /// <summary>
        /// Refills every editor from the stored JSON with redrawing paused, then runs the
        /// visibility pass with the new selection's scope.
        /// </summary>
        private void updateDetails()
        {
            _ignoreValueChanges = true;
            try
            {
                // The resume action runs when the using block ends, forcing each editor's layout
                // once after all of them have been initialized. The article pair is laid out only
                // when it shows CSS controls, matching the Initialize calls below.
                using (new ControlRedrawPauser(this, enabled: true, additionalActionOnPause: null,
                           additionalActionOnResume: () =>
                                                               {
                                                                   if (this._articleEditUserControl.ShowCssControls)
                                                                   {
                                                                       this._articleEditUserControl.EnforceLayout();
                                                                       this._symlinkArticleEditUserControl.EnforceLayout();
                                                                   }
                                                                   this._columnEditUserControl.EnforceLayout();
                                                                   this._paragraphEditUserControl.EnforceLayout();
                                                                   this._containerEditUserControl.EnforceLayout();
                                                                   this._symlinkColumnEditUserControl.EnforceLayout();
                                                                   this._symlinkParagraphEditUserControl.EnforceLayout();
                                                                   this._symlinkContainerEditUserControl.EnforceLayout();
                                                               }))
                {

                    // A new selection starts scrolled to its first editor.
                    this.ImmediatelyScrollToTop();

                    // The parsed selection replaces the old one before any editor is initialized,
                    // because the permission and style checks in the visibility pass read
                    // _selectedObject.
                    this._selectedObject = InlineEditingSelectionInformationHelper.Parse(this._currentJsonFromChromium);
                    if (this._articleEditUserControl.ShowCssControls)
                    {
                    this._articleEditUserControl.Initialize(this._selectedObject);
                    this._symlinkArticleEditUserControl.Initialize(this._selectedObject);
                    }
                    this._columnEditUserControl.Initialize(this._selectedObject);
                    this._paragraphEditUserControl.Initialize(this._selectedObject);
                    this._containerEditUserControl.Initialize(this._selectedObject);
                    this._symlinkColumnEditUserControl.Initialize(this._selectedObject);
                    this._symlinkParagraphEditUserControl.Initialize(this._selectedObject);
                    this._symlinkContainerEditUserControl.Initialize(this._selectedObject);

                    // Passed as true so the new selection's scope decides which editors expand.
                    this.repositionAndEnableDisableControls(true);

                    this.WasInitializedAndOnceFilled = true;
                }
            }
            finally
            {
                // Cleared in finally so that a failed refill doesn't leave outgoing notifications
                // blocked.
                _ignoreValueChanges = false;
            }
        }

        /// <summary>
        /// True once the editors have been filled from a selection; cleared by Clear and at the
        /// start of each NotifyChangeLayoutUI.
        /// </summary>
        public bool WasInitializedAndOnceFilled { get; private set; } = false;

        /// <summary>
        /// Makes the z-order rearrangement at the end of the visibility pass run only once per
        /// instance.
        /// </summary>
        private bool _everDidBringToFront;
        /// <summary>
        /// Decides each editor's visibility and expanded state. Container, paragraph and column
        /// editors need permission, their own WantShow, and a selected object of that kind whose
        /// style has at least one field definition; the article pair needs ShowCssControls and
        /// WantShow instead. When comingFromInlineEditing is false, scope is treated as None, so
        /// these editors collapse unless Ctrl is held, which leaves their state as it is.
        /// </summary>
        private void repositionAndEnableDisableControls(bool comingFromInlineEditing)
        {
            var isCtrl = ModifierKeys.HasFlag(Keys.Control);

            var controlsToShow = new List<Control>();
            var hasPermissions = this.hasUserPermissionsForLayoutEditingOnCurrentPage();

            // Example: an inline selection with scope Paragraph expands the paragraph and symlink
            // paragraph editors and collapses the container, column and symlink article ones. The
            // main article editor changes only when the primary type is Article.
            var selType = comingFromInlineEditing ? this._selectedObject?.PrimaryType ?? SelectionType.None : SelectionType.None;
            var selScope = comingFromInlineEditing ? this._selectedObject?.Scope ?? ScopeType.None : ScopeType.None;
            // controlsToShow only feeds the Any() checks for the info panels, so the order of
            // these blocks has no effect on the layout.
            if (hasPermissions && _symlinkContainerEditUserControl.WantShow && hasContainerStyle())
            {
                controlsToShow.Add(this._symlinkContainerEditUserControl);
                this._symlinkContainerEditUserControl.Visible = true;
                if (comingFromInlineEditing || isCtrl == false)
                    this._symlinkContainerEditUserControl.ExpandCollapse(selScope == ScopeType.Container, fromExternal: true);
            }
            else
            {
                this._symlinkContainerEditUserControl.Visible = false;
            }
            if (hasPermissions && _symlinkParagraphEditUserControl.WantShow && hasParagraphStyle())
            {
                controlsToShow.Add(this._symlinkParagraphEditUserControl);
                this._symlinkParagraphEditUserControl.Visible = true;
                if (comingFromInlineEditing || isCtrl == false)
                    this._symlinkParagraphEditUserControl.ExpandCollapse(selScope == ScopeType.Paragraph, fromExternal: true);
            }
            else
            {
                this._symlinkParagraphEditUserControl.Visible = false;
            }
            if (hasPermissions && _symlinkColumnEditUserControl.WantShow && hasColumnStyle())
            {
                controlsToShow.Add(this._symlinkColumnEditUserControl);
                this._symlinkColumnEditUserControl.Visible = true;
                if (comingFromInlineEditing || isCtrl == false)
                    this._symlinkColumnEditUserControl.ExpandCollapse(selScope == ScopeType.Column, fromExternal: true);
            }
            else
            {
                this._symlinkColumnEditUserControl.Visible = false;
            }
            // The symlink article editor is gated by its own ShowCssControls, not the main article
            // editor's.
            if (hasPermissions && _symlinkArticleEditUserControl.ShowCssControls)
            {
                if (_symlinkArticleEditUserControl.WantShow)
                {
                    controlsToShow.Add(this._symlinkArticleEditUserControl);
                    this._symlinkArticleEditUserControl.Visible = true;
                    if (comingFromInlineEditing || isCtrl == false)
                        this._symlinkArticleEditUserControl.ExpandCollapse(selScope == ScopeType.Article, fromExternal: true);
                }
                else
                {
                    this._symlinkArticleEditUserControl.Visible = false;
                }
            }
            else
            {
                this._symlinkArticleEditUserControl.Visible = false;
            }
            if (hasPermissions && _containerEditUserControl.WantShow && hasContainerStyle())
            {
                controlsToShow.Add(this._containerEditUserControl);
                this._containerEditUserControl.Visible = true;
                if (comingFromInlineEditing || isCtrl == false) 
                    this._containerEditUserControl.ExpandCollapse(selScope == ScopeType.Container, fromExternal: true);
            }
            else
            {
                this._containerEditUserControl.Visible = false;
            }
            if (hasPermissions && _paragraphEditUserControl.WantShow && hasParagraphStyle())
            {
                controlsToShow.Add(this._paragraphEditUserControl);
                this._paragraphEditUserControl.Visible = true;
                if (comingFromInlineEditing || isCtrl == false) 
                    this._paragraphEditUserControl.ExpandCollapse(selScope == ScopeType.Paragraph, fromExternal: true);
            }
            else
            {
                this._paragraphEditUserControl.Visible = false;
            }
            if (hasPermissions && _columnEditUserControl.WantShow && hasColumnStyle())
            {
                controlsToShow.Add(this._columnEditUserControl);
                this._columnEditUserControl.Visible = true;
                if (comingFromInlineEditing || isCtrl == false)
                    this._columnEditUserControl.ExpandCollapse(selScope == ScopeType.Column, fromExternal: true);
            }
            else
            {
                this._columnEditUserControl.Visible = false;
            }
            if (hasPermissions && _articleEditUserControl.ShowCssControls)
            {
                if (_articleEditUserControl.WantShow)
                {
                    controlsToShow.Add(this._articleEditUserControl);
                    this._articleEditUserControl.Visible = true;
                    // The main article editor ignores Ctrl and comingFromInlineEditing. It is
                    // expanded or collapsed only when the primary selection type is Article.
                    if (selType == SelectionType.Article) 
                        this._articleEditUserControl.ExpandCollapse(selScope == ScopeType.Article, fromExternal: true);
                }
                else
                {
                    this._articleEditUserControl.Visible = false;
                }
            }
            else
            {
                this._articleEditUserControl.Visible = false;
            }
            // At most one info panel is visible. Missing permission always shows the no-permission
            // panel; with permission and no editor shown, the panel depends on whether a selection
            // exists; with any editor shown, none of the three appears.
            this._nothingSelectedInfoControl.Visible = hasPermissions && this._selectedObject == null && controlsToShow.Any() == false;
            this._nothingAvailableInfoControl.Visible = hasPermissions && this._selectedObject != null && controlsToShow.Any() == false;
            this._noPermissionsInfoControl.Visible = hasPermissions == false;
            
            this.adjustAutoScrollMinSize();

            if (this._everDidBringToFront == false)
            {
                this._everDidBringToFront = true;
                // Bringing each child to the front reorders the z-order, which decides how the
                // Dock Top children stack. This runs only on the first pass.
                this.Controls.Cast<Control>().ForEach(c => c.BringToFront());
            }
            // The scope is used once and then reset. A later pass for the same selection sees
            // scope None and expands no editor by scope.
            if (this._selectedObject != null) this._selectedObject.Scope = ScopeType.None;
        }

        /// <summary>
        /// Keeps the current scroll width and sets the height to the lowest bottom edge among the
        /// visible children. DefaultIfEmpty supplies a single null when no child is visible, and
        /// the null-conditional turns that into a height of 0.
        /// </summary>
        private void adjustAutoScrollMinSize()
        {
            base.AutoScrollMinSize =
                new Size(base.AutoScrollMinSize.Width,
                    this.Controls.Cast<Control>()
                        .Where(c => c.Visible)
                        .DefaultIfEmpty()
                        .Max(c => c?.Bottom ?? 0));
        }

        /// <summary>
        /// Permission is granted by default when there is no project or the page ID is not
        /// positive; only a real page is checked for Administrator permission. A null page ID fails
        /// the lifted comparison (null &lt;= 0 is false) and is then checked as page 0.
        /// </summary>
        private bool hasUserPermissionsForLayoutEditingOnCurrentPage()
        {
            var project = this._selectedObject?.WebProject();
            if (project == null) return true;

            int? pageId = this._selectedObject?.PageID();
            if (pageId <= 0) return true;

            var result = project.PermissionManager.HasPagePermission(pageId ?? 0, UserPagePermission.Administrator);
            return result;
        }

        /// <summary>
        /// A container editor is shown only when the container's style defines at least one field.
        /// A missing container, a failed provider cast, a missing style or an empty definition list
        /// all give false, and the paragraph and column checks below follow the same rule.
        /// </summary>
        private bool hasContainerStyle()
        {
            var item = this._selectedObject?.Container as IDynamicDialogPartProvider;
            return item?.ArticleStyle?.FieldDefinitions != null
                   && item.ArticleStyle.FieldDefinitions.Any();
        }

        private bool hasParagraphStyle()
        {
            var item = this._selectedObject?.Paragraph as IDynamicDialogPartProvider;
            return item?.ArticleStyle?.FieldDefinitions != null
                   && item.ArticleStyle.FieldDefinitions.Any();
        }

        private bool hasColumnStyle()
        {
            var item = this._selectedObject?.Column as IDynamicDialogPartProvider;
            return item?.ArticleStyle?.FieldDefinitions != null
                   && item.ArticleStyle.FieldDefinitions.Any();
        }

        /// <summary>
        /// Verursacht imer wieder ein Layout-Ändern der Vorschauelemente in Chromium
        /// </summary>
        public void NotifyUiChangedByUser(NotifyMode notifyMode)
        {
            // Forwards to updateToLayoutInlineEditing, which applies the guards, sends the message
            // to the preview and, in Normal mode, starts the store.
            this.updateToLayoutInlineEditing(notifyMode);
        }

        /// <summary>
        /// Tells the preview that a container start was added or removed. id is the container's ID,
        /// or the deleted container's ID when the container has none; id2 is the deleted container
        /// and id3 the paragraph. Example: no container and deleted container 7 give id 7 and id2
        /// 7, while container 5 with deleted container 7 gives id 5 and id2 7. paragraph must not
        /// be null, since its ID is read directly.
        /// </summary>
        public void NotifyContainerOnOffChangedToLayoutInlineEditing(
            bool isNewContainerStart, WebContainer container, WebParagraph paragraph,
            WebContainer justDeletedContainer)
        {
            // Both guards return silently, so a change made during editor filling, or while
            // another notification or store is in flight, is not reported.
            if (_ignoreValueChanges) return;
            if (_inside) return;
            _inside = true;
            try
            {
                var id = container?.ID ?? 0;
                var deletedContainerId = justDeletedContainer?.ID ?? 0;
                if (id <= 0 && deletedContainerId > 0) id = deletedContainerId;
                var paragraphId = paragraph.ID;
                var jsonString = JsonConvert.SerializeObject(new
                    {
                        direction = isNewContainerStart ? "startContainer" : "removeContainer",
                        id,
                        id2 = deletedContainerId,
                        id3 = paragraphId
                    },
                    Formatting.Indented);
                // direction is "startContainer" for a new container start and "removeContainer"
                // otherwise.
                PreviewJavaScriptCaller.NotifyInlineEditingScript("layoutUIContainerChanged", jsonString);
            }
            finally
            {
                _inside = false;
            }
        }

        /// <summary>
        /// Sends the echoed selection JSON and the current article, column, paragraph and container
        /// values to the preview as layoutUIValueChanged. In Normal mode it then stores the objects
        /// in the background and clears _inside only when that store ends; in any other mode
        /// _inside is cleared at once. The catch clears it if serialization or queuing throws.
        /// </summary>
        private void updateToLayoutInlineEditing(NotifyMode notifyMode)
        {
            if (_ignoreValueChanges) return;
            if (_inside) return;
            _inside = true;
            try
            {
                var jsonString = JsonConvert.SerializeObject(new
                    {
                        json = this._currentJsonFromChromium,
                        notifyMode,
                        article = this._articleEditUserControl.ShowCssControls ? this.doBuildArticleJsonInfo() : null,
                        column = this.doBuildColumnJsonInfo(),
                        paragraph = this.doBuildParagraphJsonInfo(),
                        container = this.doBuildContainerJsonInfo()
                    },
                    Formatting.Indented);
                PreviewJavaScriptCaller.NotifyInlineEditingScript("layoutUIValueChanged", jsonString);

                if (notifyMode == NotifyMode.Normal)
                {
                    // The selection and the article flag are captured now, so the background store
                    // works on the objects that were just serialized even if a new selection
                    // arrives before it runs.
                    var selectedObject = this._selectedObject;
                    var storeArticle = this._articleEditUserControl.ShowCssControls || this._articleEditUserControl.ShowArticleFields;
                    ThreadPoolManager.Instance.QueueWorkItem("Persistiere Inline-Layout-Editing-Werte.", ZetaAsync.AsynchronousMode.CpuBound,
                        tqwicp =>
                        {
                            try
                            {
                                this.coreInnerStore(selectedObject, storeArticle);
                            }
                            finally
                            {
                                // Released in finally on the worker, because a store that throws
                                // would otherwise leave every later notification dropped.
                                _inside = false;
                            }
                        });
                }
                else
                {
                    _inside = false;
                }
            }
            catch (Exception)
            {
                _inside = false;
                throw;
            }
        }

        /// <summary>
        /// Stores each part of the selection with StoreInformation.All, and the article only when
        /// the panel edits article fields or CSS. It then marks the page dirty in the project's
        /// dependency manager and clears all four reload flags; any null part is skipped.
        /// </summary>
        private void coreInnerStore(InlineEditingSelectionInformation selectedObject, bool storeArticle)
        {
            // The lock covers the whole sequence, so stores and flag resets from two workers never
            // interleave.
            lock (this._storingLock)
            {
                if (storeArticle)
                {
                    selectedObject?.Article?.Store(StoreInformation.All);
                }
                selectedObject?.Column?.Store(StoreInformation.All);
                selectedObject?.Paragraph?.Store(StoreInformation.All);
                selectedObject?.Container?.Store(StoreInformation.All);
                selectedObject?.WebProject()?.DependencyManager.SetPageDirty(selectedObject?.Page(), StoreInformation.All,
                    "Linke Layout-Auswahl im Hauptfenster wurde geändert.", WebDependencyManager.MenuCacheRelevance.Relevant);

                if (selectedObject != null)
                {
                    selectedObject.NeedReloadArticle = false;
                    selectedObject.NeedReloadColumn = false;
                    selectedObject.NeedReloadParagraph = false;
                    selectedObject.NeedReloadContainer = false;
                }
            }
        }

        /// <summary>
        /// Builds {id, values} for the container. Each stored value is turned into a string,
        /// expanded and re-typed for JSON, and CssClass and InlineCss are appended as extra keys;
        /// for example, a single stored key Color yields the keys Color, CssClass and InlineCss.
        /// ToDictionary throws if a stored key already equals CssClass or InlineCss.
        /// </summary>
        private object doBuildContainerJsonInfo()
        {
            // The paragraph editor's TempContainer takes precedence over the selected container
            // when it is set.
            var container = this._paragraphEditUserControl.TempContainer ?? this._selectedObject?.Container;
            if (container == null) return null;

            var tempList = container.Values.Select(
                v => new
                {
                    key = v.Key,
                    value = NorvoFenJsonHelper.GetRealTypedForJson(
                        ValueExpander.ExpandImageOidsAndTheLike(v.Value?.ToString()))
                }).ToList();
            tempList.Add(new { key = "CssClass", value = (object)container.CssClass });
            tempList.Add(new { key = "InlineCss", value = (object)container.InlineCss });
            var result = new
            {
                id = container.ID,
                values = tempList.ToDictionary(t => t.key, t => t.value)
            };
            return result;
        }

        /// <summary>
        /// Same shape and conversion as the container info, built only from the selected paragraph.
        /// </summary>
        private object doBuildParagraphJsonInfo()
        {
            var paragraph = this._selectedObject?.Paragraph;
            if (paragraph == null) return null;

            var tempList = paragraph.Values.Select(
                v => new
                {
                    key = v.Key,
                    value = NorvoFenJsonHelper.GetRealTypedForJson(
                        ValueExpander.ExpandImageOidsAndTheLike(v.Value?.ToString()))
                }).ToList();
            tempList.Add(new { key = "CssClass", value = (object)paragraph.CssClass });
            tempList.Add(new { key = "InlineCss", value = (object)paragraph.InlineCss });
            var result = new
            {
                id = paragraph.ID,
                values = tempList.ToDictionary(t => t.key, t => t.value)
            };
            return result;
        }

        /// <summary>
        /// Same shape and conversion, built from the selected column.
        /// </summary>
        private object doBuildColumnJsonInfo()
        {
            var column = this._selectedObject?.Column;
            if (column == null) return null;

            var tempList = column.Values.Select(
                v => new
                {
                    key = v.Key,
                    value = NorvoFenJsonHelper.GetRealTypedForJson(
                        ValueExpander.ExpandImageOidsAndTheLike(v.Value?.ToString()))
                }).ToList();
            tempList.Add(new { key = "CssClass", value = (object)column.CssClass });
            tempList.Add(new { key = "InlineCss", value = (object)column.InlineCss });
            var result = new
            {
                id = column.ID,
                values = tempList.ToDictionary(t => t.key, t => t.value)
            };
            return result;
        }

        /// <summary>
        /// An article contributes only CssClass and InlineCss, with no field values. It is null
        /// when there is no article or when the CSS controls are hidden.
        /// </summary>
        private object doBuildArticleJsonInfo()
        {
            var article = this._selectedObject?.Article;
            if (article == null || this._articleEditUserControl.ShowCssControls == false) return null;

            var tempList = new[]
            {
                new { key = "CssClass", value = (object)article.CssClass },
                new { key = "InlineCss", value = (object)article.InlineCss }
            };
            var result = new
            {
                id = article.ID,
                values = tempList.ToDictionary(t => t.key, t => t.value)
            };
            return result;
        }

        #region IUICommandRoutingTarget implementation
        /// <summary>
        /// The routing engine observes this panel itself.
        /// </summary>
        Control IUICommandRoutingTarget.ObservableControl
        {
            get { return this; }
        }

        /// <summary>
        /// Always continues routing: the panel never enables, disables or executes a command
        /// itself.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
        {
            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// Forwards UI updates to this control's own DoUpdateUI.
        /// </summary>
        void IUICommandRoutingTarget.DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            this.DoUpdateUI(information);
        }

        UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args)
        {
            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// Calls the inherited PerformUpdateUI explicitly through base.
        /// </summary>
        void IUICommandRoutingTarget.PerformUpdateUI(object userState)
        {
            base.PerformUpdateUI(userState);
        }
        #endregion
    }
}
