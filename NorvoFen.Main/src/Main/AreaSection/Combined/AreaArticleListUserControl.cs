/*
 * Shows the items of one page-template area in a tree and connects the tree to the global command
 * routing. The constructor registers the control as a routing target. CheckCommandEnabled decides
 * each command from the selection count, the entity types and the clipboard state. ExecuteCommand
 * clicks the matching bar button, so routed commands, keys and context menus all end in the same
 * ItemClick handlers. Those handlers split the selection by entity type and pass it to one
 * controller per type and operation, and most of them then check for empty containers, paragraphs
 * and columns or refill the tree. The parent page from the last fill is kept, so Refill() and
 * RefillAll across all sibling area lists can repeat the fill.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.General;
using NorvoFen.Main.Main.AreaSection.Combined.CoreList;
using NorvoFen.Main.Main.AreaSection.Operations.Article;
using NorvoFen.Main.Main.AreaSection.Operations.Container;
using NorvoFen.Main.Main.AreaSection.Operations.Paragraph;
using NorvoFen.Main.Main.AreaSection.Operations.ParagraphColumn;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Delete;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Delete;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Delete;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Delete;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Edit;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.Main.Project.Deletion;
using NorvoFen.Main.Tools;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomBar;
using SolsaRel.Skinning.CustomTreeList.Extended;
using SolsaRel.Skinning.CustomTreeList.Normal;
using EltaTor.WinForms.Controls;
using NorvoFen.Main.Main.AreaSection.General;

#endregion

namespace NorvoFen.Main.Main.AreaSection.Combined {
  /// <summary>
  /// Elemente im Seitenbereich.
  /// </summary>
  public partial class AreaArticleListUserControl : FocusHandlingUserControlBase, IUICommandRoutingTarget {
    #region Fields

    /// <summary>
    /// Für den WebProject-Weg nach oben.
    /// </summary>
    private WebPage _parentPage;

    #endregion

    #region Constructors

    /// <summary>
    /// Konstruktor
    /// </summary>
    public AreaArticleListUserControl() {
      // The controls are created before the design-mode check, so the designer still sees them.
      // Routing registration and the popup helpers are set up only at run time.
      InitializeComponent();

      if (base.DesignMode) {
        return;
      }

      // in das Befehlsweiterleitungsframework einhängen
      UICommandRoutingEngine.Current.AddTarget(this);

      // um den ausgelösten PopupMenu-Schließungsbefehl auf die richtige Ansteuerung zu lenken
      new PopupMenuCloseHelper(this.noItemPopupMenu);
      new PopupMenuCloseHelper(this.hasItemPopupMenu);
    }

    #endregion

    #region Module-Level Event Handlers

    /// <summary>
    /// Returns early while the tree reports IgnoreSelectionChanges. Otherwise the routing state is
    /// marked dirty before the UI update, so that the update's IsCommandEnabled queries are
    /// answered anew for the new selection.
    /// </summary>
    private void treeView_AfterSelect(object sender, EventArgs e) {
      if (this.treeView.IgnoreSelectionChanges) {
        return;
      }

      // die globale Befehlsweiterleitungsabarbeitung soll von sich aus model-sync-en
      UICommandRoutingEngine.Current.NotifyStateDirty();

      base.PerformUpdateUI(null);
    }

    /// <summary>
    /// Lesen: CoreListView.
    /// </summary>
    public CoreAreaArticleListControlNew ListViewControl {
      // Exposes the tree itself. The button handlers call
      // CheckDeleteEmptyContainersAndParagraphsAndColumns through it, and the controllers receive
      // this whole control.
      get { return this.treeView; }
    }

    /// <summary>
    /// Lesen: den PageTemplateAreaInfo.
    /// </summary>
    public PageTemplateAreaInfo AreaInfo {
      // Read from the tree on every access. Refill() without arguments throws while it is null,
      // and ToString prints "(null)" for it.
      get { return this.treeView.AreaInfo; }
    }

    #endregion

    #region UpdateUI-Logic

    /// <summary>
    /// Oberflächen-Propagierung.
    /// </summary>
    public override void DoUpdateUI(UpdateUIInformation information) {

      // Nothing is updated at design time or while the host is exiting. The UuiController then
      // decides whether this pass concerns this control at all; only after that does the base
      // update run.
      if (base.DesignMode || MainHost.Instance.IsExiting) {
        return;
      }

      // wird dieses GUI-Element gerade abgearbeitet?
      if (base.UuiController.ShouldProcess(information) == false) {
        // nein
        return;
      }

      // da wir diesmal bearbeiten, holen wir das selbsttätig nach
      base.DoUpdateUI(information);

      // Only Properties and Delete are refreshed here, because they are also checked on
      // double-click and on the Return and Delete keys. The other popup buttons get their state in
      // doUpdateUIForPopup.
      this.buttonProperties.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Properties);
      this.buttonDelete.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Delete);

      // Expand-all and collapse-all are hidden rather than disabled when the tree has no items.
      this.buttonExpandAll2.SetVisible(this.treeView.HasItems);
      this.buttonCollapseAll2.SetVisible(this.treeView.HasItems);

      // Dito für MainForm.
      if (MainHost.Instance != null) {
        // The same update information is passed on to the main form, cast to MainForm, so that it
        // runs its own update too.
        if (MainHost.Instance.ApplicationContext.MainForm != null) {
          ((MainForm)MainHost.Instance.ApplicationContext.MainForm).DoUpdateUI(information);
        }
      }
    }

    #endregion

    #region Oberfläche-Aktivierungsgruppenbildunglogik durch das Befehlsweiterleitungsframework

    /// <summary>
    /// Answers the routing engine's enabled query. Each command handled here sets isEnabled and
    /// returns WasProcessed; any other command returns ContinueRouting. A project counts as loaded
    /// only if it is loaded and not empty.
    /// </summary>
    UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args) {
      var isProjectLoaded = MainHost.Instance.WebProject.IsLoaded && (MainHost.Instance.WebProject.IsEmpty == false);

      // Selection counts map as follows: 0 is nothing, 1 is single, and 2 or more is multi.
      // isAtLeastOneUserSelected is therefore the same as count >= 1.
      var isNothingSelected = this.treeView.SelectedItemCount <= 0;

      var isSingleSelected = (this.treeView.SelectedItemCount == 1);
      var isMultiSelected = (this.treeView.SelectedItemCount > 1);

      var isAtLeastOneUserSelected = isSingleSelected || isMultiSelected;

      // Copy and Cut need at least one item, all of a single entity type. For example, two
      // paragraphs enable them, but a paragraph plus an article does not. The copy and cut
      // handlers act on only one type's group.
      if (command == AppCommandTypes.Copy) {
        isEnabled = isAtLeastOneUserSelected;

        // Wenn sie on, alle Einträge müssen vom selben Type sein
        if (isEnabled) {
          isEnabled = this.treeView.SelectedItems.TypedSelection(TypedSelectionMode.Normal).IsOfOneTypeOnly();
        }
        return UICommandResultInformation.WasProcessed;
      }

      if (command == AppCommandTypes.Cut) {
        isEnabled = isAtLeastOneUserSelected;

        // Wenn sie on, alle Einträge müssen vom selben Type sein
        if (isEnabled) {
          isEnabled = this.treeView.SelectedItems.TypedSelection(TypedSelectionMode.Normal).IsOfOneTypeOnly();
        }

        return UICommandResultInformation.WasProcessed;
      }

      // Paste needs either exactly one target item or an empty selection, such as an empty area.
      // Two selected items disable it even when the clipboard holds a matching type.
      if (command == AppCommandTypes.Paste) {
        isEnabled =
            // Projekt muss geöffnet sein
            isProjectLoaded
            // wir müssen was ausgewählt haben, oder völlig leer sein
            && (isSingleSelected || isNothingSelected)
            // und was auf der Zwischenablage haben...
            // ...das von uns sein kann!
            && (ProducerClipboard.IsArticleOnClipboard
              || ProducerClipboard.IsContainerOnClipboard
              || ProducerClipboard.IsParagraphOnClipboard
              || ProducerClipboard.IsParagraphColumnOnClipboard);
        return UICommandResultInformation.WasProcessed;
      }

      // Unlike Copy and Cut, Delete also accepts mixed types. buttonDelete_ItemClick handles mixed
      // selections through the article delete path.
      if (command == AppCommandTypes.Delete) {
        isEnabled = isAtLeastOneUserSelected;
        return UICommandResultInformation.WasProcessed;
      }

      // CopyUrl needs exactly one selected item, and it must be an article. The null-conditional
      // keeps a missing SelectedItem from throwing.
      if (command == AppCommandTypes.CopyUrl) {
        isEnabled = isSingleSelected && this.treeView.SelectedItem?.AsArticle() != null;
        return UICommandResultInformation.WasProcessed;
      }

      // Inserting an article depends only on the project, not on the selection.
      if (command == AppCommandTypes.InsertNewArticle) {
        isEnabled = isProjectLoaded;
        return UICommandResultInformation.WasProcessed;
      }

      // MoveDown and MoveUp are only reported as enabled here. ExecuteCommand returns
      // ContinueRouting for both of them.
      if (command == AppCommandTypes.MoveDown) {
        isEnabled = isProjectLoaded && isSingleSelected && this.treeView.HasItems;
        return UICommandResultInformation.WasProcessed;
      }

      if (command == AppCommandTypes.MoveUp) {
        isEnabled = isProjectLoaded && isSingleSelected && this.treeView.HasItems;
        return UICommandResultInformation.WasProcessed;
      }

      // Any non-empty selection enables the toggle, whatever the entity types.
      if (command == AppCommandTypes.SetActiveInactive) {
        // Wenn sing>0, funktioniert das
        isEnabled = isAtLeastOneUserSelected;
        return UICommandResultInformation.WasProcessed;
      }

      // Exactly one item is required, which matches buttonProperties_ItemClick taking
      // SelectedItems.First().
      if (command == AppCommandTypes.Properties) {
        isEnabled = isProjectLoaded && isSingleSelected;
        return UICommandResultInformation.WasProcessed;
      }

      return UICommandResultInformation.ContinueRouting;
    }

    /// <summary>
    /// Runs a routed command by clicking the same bar button a user would click, so each operation
    /// lives only in its ItemClick handler. CopyUrl, MoveUp and MoveDown fall through to
    /// ContinueRouting.
    /// </summary>
    UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args) {
      if (command == AppCommandTypes.Copy) {
        this.buttonCopy.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }

      if (command == AppCommandTypes.Cut) {
        this.buttonCut.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }

      if (command == AppCommandTypes.Delete) {
        this.buttonDelete.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }

      if (command == AppCommandTypes.Paste) {
        this.buttonPaste.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }

      if (command == AppCommandTypes.InsertNewArticle) {
        this.buttonNewArticle.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }

      if (command == AppCommandTypes.SetActiveInactive) {
        this.buttonSetActiveInactive.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }

      if (command == AppCommandTypes.Properties) {
        this.buttonProperties.PerformClick();
        return UICommandResultInformation.WasProcessed;
      }

      return UICommandResultInformation.ContinueRouting;
    }

    /// <summary>
    /// The tree, not the whole user control, is the control the routing engine associates with this
    /// target.
    /// </summary>
    Control IUICommandRoutingTarget.ObservableControl {
      get { return this.treeView; }
    }

    #endregion

    #region Object Implementation

    /// <summary>
    /// ToString.
    /// </summary>
    public override string ToString() {
      // ReSharper disable once BaseObjectToStringCallInObjectToString
      return base.ToString() + " - '" + (AreaInfo == null ? "(null)" : AreaInfo.Name) + "'";
    }

    #endregion

    #region Library

    /// <summary>
    /// Alle neu füllen.
    /// </summary>
    public void RefillAll(Action<MyTreeList> alternativeSelectAction = null, bool pushPop = false) {
      // nach oben zum ersten CombinedAreaListsUserControl gehen, ab diesem überall alle neu füllen
      Control parent = this.Parent;

      // Walks up the parent chain to the nearest CombinedAreaListsUserControl. If none is found,
      // nothing is refilled, not even this control.
      while (parent != null && (parent is CombinedAreaListsUserControl) == false) {
        parent = parent.Parent;
      }

      if (parent != null) {
        CombinedAreaListsUserControl combinedAreaListsUserControl;

        if ((combinedAreaListsUserControl = parent as CombinedAreaListsUserControl) != null) {
          // Every AreaArticleListUserControl reached by IterateControls gets the same select
          // action and pushPop flag, and this control is one of them.
          combinedAreaListsUserControl.IterateControls(
            control => {
              AreaArticleListUserControl userControl;
              if ((userControl = control as AreaArticleListUserControl) != null) {
                userControl.Refill(
                  alternativeSelectAction,
                  pushPop);
              }
            });
        }
      }
    }

    /// <summary>
    /// Neu füllen.
    /// </summary>
    public void Refill(Action<MyTreeList> alternativeSelectAction = null, bool pushPop = false) {
      // Both checks need an earlier call to the overload with arguments. AreaInfo comes from the
      // tree, and _parentPage is set only in that overload.
      if (this.AreaInfo == null) {
        throw new ZpMainException("Refill() can be called only if ever filled.");
      }

      if (_parentPage == null) {
        throw new ZpMainException("Refill() can be called only if ever filled.");
      }

      Refill(this.AreaInfo, _parentPage, alternativeSelectAction, pushPop);
    }

    /// <summary>
    /// Füllen.
    /// </summary>
    public void Refill(PageTemplateAreaInfo areaInfo, WebPage parentPage, Action<MyTreeList> alternativeSelectAction = null, bool pushPop = false) {
      // The tree is refilled before _parentPage is stored. If the tree's refill throws, the
      // previously stored page stays in place.
      this.treeView.Refill(areaInfo, parentPage, alternativeSelectAction, pushPop);
      _parentPage = parentPage;
    }

    /// <summary>
    /// Alles Rauswerfen.
    /// </summary>
    public void Clear() {
      // Only the tree is cleared; _parentPage keeps its value.
      this.treeView.Clear();
    }

    /// <summary>
    /// Sets the button states once when the control loads, before any selection change has
    /// happened.
    /// </summary>
    private void PageItemListUserControl_Load(object sender, EventArgs e) {
      if (base.DesignMode) {
        return;
      }

      base.PerformUpdateUI(null);
    }

    #endregion

    #region ListView Überwachung Grundbehandler

    #region MouseDown / KeyDown

    /// <summary>
    /// The UI is refreshed first, so that buttonProperties.Enabled matches the current selection.
    /// For example, a double-click while two items are selected opens nothing.
    /// </summary>
    private void listViewControl_DoubleClick(object sender, EventArgs e) {
      base.PerformUpdateUI(null);

      if (this.buttonProperties.Enabled) {
        this.buttonProperties.PerformClick();
      }
    }

    /// <summary>
    /// Return opens the properties and Delete deletes. Each first runs the same refresh and enabled
    /// check as a double-click; all other keys are ignored.
    /// </summary>
    private void listViewControl_KeyDown(object sender, KeyEventArgs e) {
      switch (e.KeyCode) {
        case Keys.Return:
          base.PerformUpdateUI(null);

          if (this.buttonProperties.Enabled) {
            this.buttonProperties.PerformClick();
          }

          break;

        case Keys.Delete:
          base.PerformUpdateUI(null);

          if (this.buttonDelete.Enabled) {
            this.buttonDelete.PerformClick();
          }

          break;
      }
    }

    #endregion

    #region Überschrift

    /// <summary>
    /// Überschrift ändern.
    /// </summary>
    public void SetHeaderText(string text) {
      this.groupControl.Text = text;
    }

    #endregion

    #region ContextMenu

    /// <summary>
    /// Reacts only to a right click with no modifier keys while the tree is in its regular state.
    /// It focuses the tree, adjusts the selection to the clicked node, refreshes all popup button
    /// states and shows one of the two menus.
    /// </summary>
    private void listViewControl_MouseUp(object sender, MouseEventArgs e) {
      var treeList = (TreeList)sender;

      // Nur bei normalem Stand
      if (e.Button == MouseButtons.Right
          && ModifierKeys == 0
          && treeList.State == TreeListState.Regular) {
        treeList.Select();
        treeList.Focus();

        // Wo haben wir geklickt?
        var clickedPoint = treeList.PointToClient(Control.MousePosition);

        // Was haben wir da getroffen?
        var hitInfo = treeList.CalcHitInfo(clickedPoint);

        // War so überhaupt das Ziel disphänomenal trefflich spezifierter Natur diesbefüglich freundlich sein zu dürfen?
        switch (hitInfo.HitInfoType) {
          case HitInfoType.Row:
          case HitInfoType.SelectImage:
          case HitInfoType.Cell:
          case HitInfoType.RowIndent:
          case HitInfoType.RowPreview:

            // A click on an unselected node replaces the whole selection with it. A click on a
            // node that is already selected keeps a multi-selection, so the popup commands act on
            // all of it.
            if (hitInfo.Node != null) {
              if (hitInfo.Node.Selected == false) {
                this.treeView.Selection.Clear();
                this.treeView.SelectedNode = hitInfo.Node;
                this.treeView.FocusedNode = hitInfo.Node;
              }
            }

            break;
        }

        this.doUpdateUIForPopup();

        // The menu depends only on whether a node was hit, whatever the hit type. For example, a
        // click on empty space below the rows gives the no-item menu.
        MyPopupMenu popupMenu = hitInfo.Node == null ?
          (MyPopupMenu)this.noItemPopupMenu :
          (MyPopupMenu)this.hasItemPopupMenu;

        if (popupMenu != null) {
          popupMenu.ShowPopup(Control.MousePosition);
        }
      }
    }

    /// <summary>
    /// Both BeforePopup handlers refresh the states again right before a menu opens, including
    /// after listViewControl_MouseUp has already refreshed them once.
    /// </summary>
    private void noItemPopupMenu_BeforePopup(object sender, CancelEventArgs e) {
      this.doUpdateUIForPopup();
    }

    private void hasItemPopupMenu_BeforePopup(object sender, CancelEventArgs e) {
      this.doUpdateUIForPopup();
    }

    /// <summary>
    /// Each popup button's Enabled mirrors the routing engine's answer for its command. The menus
    /// and ExecuteCommand's PerformClick calls therefore follow the same enabled rules.
    /// </summary>
    private void doUpdateUIForPopup() {
      this.buttonProperties.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Properties);
      this.buttonDelete.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Delete);

      this.buttonNewArticle.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.InsertNewArticle);
      this.buttonPaste.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Paste);

      this.buttonCut.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Cut);
      this.buttonCopy.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Copy);

      this.buttonSetActiveInactive.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.SetActiveInactive);

      this.buttonArticleCopyUrl.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.CopyUrl);
    }

    #endregion

    #region Behandler/Kontextmenü

    /// <summary>
    /// Edits the first selected item; Properties is enabled only for a single selection. Any entity
    /// type other than the four handled ones throws. Afterwards the UI is refreshed and empty
    /// containers, paragraphs and columns are checked.
    /// </summary>
    private void buttonProperties_ItemClick(object sender, ItemClickEventArgs e) {
      // um die Steuerung in der Eingabeliste zu belassen, selektieren wir Bearbeitungsgegenstand
      var item = this.treeView.SelectedItems.First();

      var baseEntity = item.Entity.Entity;

      switch (baseEntity) {
        case WebArticle _:
          new AreaListEditArticleController(this).EditArticle(
            item.AsArticle());
          break;

        case WebContainer _: {
            // A container is edited together with its first paragraph, or with null if it has
            // none.
            var container = item.AsContainer();
            var paragraph = container.Paragraphs.FirstOrDefault();
            new ContainerEditController(this).EditContainer(container, paragraph);
          }
          break;

        case WebParagraph _:
          new ParagraphEditController(this).EditParagraph(
            item.AsParagraph());
          break;

        case WebParagraphColumn _:
          new ParagraphColumnEditController(this).EditParagraphColumn(
            item.AsColumn());
          break;

        default:
          throw new ZpMainException(string.Format("Unbekannter Entitäten-Typ '{0}'.", baseEntity?.GetType()));
      }

      base.PerformUpdateUI(null);

      ListViewControl.CheckDeleteEmptyContainersAndParagraphsAndColumns();
    }

    /// <summary>
    /// The new article is added by the controller, which gets only this control. The empty-item
    /// check follows.
    /// </summary>
    private void buttonNewArticle_ItemClick(object sender, ItemClickEventArgs e) {
      new AreaListAddArticleController(this).AddArticle();
      ListViewControl.CheckDeleteEmptyContainersAndParagraphsAndColumns();
    }

    /// <summary>
    /// Only the first non-empty group is cut, in the order containers, paragraphs, columns,
    /// articles. Cut is enabled only for single-type selections, so normally just one group is
    /// filled. Unlike copy, no empty-item check runs afterwards.
    /// </summary>
    private void buttonCut_ItemClick(object sender, ItemClickEventArgs e) {
      var typedSelection = this.treeView.SelectedItems.TypedSelection(TypedSelectionMode.Normal);

      if (typedSelection.Container.Any()) {
        new AreaListCutContainerController(this).CutContainer(typedSelection.Container);
        return;
      }

      if (typedSelection.Paragraphs.Any()) {
        new AreaListCutParagraphController(this).CutParagraphs(typedSelection.Paragraphs);
        return;
      }

      if (typedSelection.Columns.Any()) {
        new AreaListCutParagraphColumnController(this).CutParagraphColumns(typedSelection.Columns);
        return;
      }

      if (typedSelection.Articles.Any()) {
        new AreaListCutArticleController(this).CutArticles(typedSelection.Articles);
      }
    }

    /// <summary>
    /// Uses the same type order as cut, then runs the empty-item check.
    /// </summary>
    private void buttonCopy_ItemClick(object sender, ItemClickEventArgs e) {
      var typedSelection = this.treeView.SelectedItems.TypedSelection(TypedSelectionMode.Normal);

      if (typedSelection.Container.Any()) {
        new AreaListCopyContainerController(this).CopyContainer(typedSelection.Container);
      } else if (typedSelection.Paragraphs.Any()) {
        new AreaListCopyParagraphController(this).CopyParagraphs(typedSelection.Paragraphs);
      } else if (typedSelection.Columns.Any()) {
        new AreaListCopyParagraphColumnController(this).CopyParagraphColumns(typedSelection.Columns);
      } else if (typedSelection.Articles.Any()) {
        new AreaListCopyArticleController(this).CopyArticles(typedSelection.Articles);
      }

      ListViewControl.CheckDeleteEmptyContainersAndParagraphsAndColumns();
    }

    /// <summary>
    /// The clipboard types are tried in the order paragraph, container, column, article, and the
    /// first one present is pasted. If none is present the handler throws; CheckCommandEnabled
    /// enables Paste only when one of them is present.
    /// </summary>
    private void buttonPaste_ItemClick(object sender, ItemClickEventArgs e) {
      if (ProducerClipboard.IsParagraphOnClipboard) {
        new AreaListPasteParagraphController(this).PasteParagraphs();
      } else if (ProducerClipboard.IsContainerOnClipboard) {
        new AreaListPasteContainerController(this).PasteContainer();
      } else if (ProducerClipboard.IsParagraphColumnOnClipboard) {
        new AreaListPasteParagraphColumnController(this).PasteParagraphColumns();
      } else if (ProducerClipboard.IsArticleOnClipboard) {
        new AreaListPasteArticleController(this).PasteArticles();
      } else {
        throw new ZpMainException("Unbekannter Clipboard-Typ.");
      }

      ListViewControl.CheckDeleteEmptyContainersAndParagraphsAndColumns();
    }

    /// <summary>
    /// Two views of one selection are taken. The RemoveExplicitChildren view supplies containers,
    /// paragraphs and columns, and the UnwindAll view supplies the article list.
    /// </summary>
    private void buttonDelete_ItemClick(object sender, ItemClickEventArgs e) {
      var typedSelection = this.treeView.SelectedItems.TypedSelection(TypedSelectionMode.RemoveExplicitChildren);

      // Artikel direkt verarbeiten
      var typedSelectionForArticles = this.treeView.SelectedItems.TypedSelection(TypedSelectionMode.UnwindAll);

      // A single-type selection of containers, paragraphs or columns goes to that type's own
      // delete controller and is then refilled with pushPop set. Only articles and mixed
      // selections continue below. A single-type selection without articles at this point throws.
      if (typedSelection.IsOfOneTypeOnly()) {
        // Platz zu machen für andere Druidenfrauen, übernimmt die Gattung die Erstbehandlung

        if (typedSelection.Container.Any()) {
          new ContainerDeleteController(this).DeleteContainers(typedSelection.Container);
          this.Refill(null, true);
          return;
        }

        if (typedSelection.Paragraphs.Any()) {
          new ParagraphDeleteController(this).DeleteParagraphs(typedSelection.Paragraphs);
          this.Refill(null, true);
          return;
        }

        if (typedSelection.Columns.Any()) {
          new ParagraphColumnDeleteController(this).DeleteParagraphColumns(typedSelection.Columns);
          this.Refill(null, true);
          return;
        }

        // Artikel fallen durch

        if (typedSelection.Articles.Any() == false) {
          throw new ZpMainException();
        }
      }

      // Wir befinden uns in der gemischten Auswahl...

      // Abgestufte Löschung ist aber gefragt
      // ...wird direkt in das Entity verlesen

      // zusammen prüfen
      var articleDeleteInformation = new ArticleDeleteInformation {
        AllowGoto = false,
        AlternateConfirmMessageSingle = "Möchten Sie das Element wirklich löschen?",
        AlternateConfirmMessageMultiple = "Möchten Sie die Elemente wirklich löschen?",
        AlternateDeleteButtonCaptionSingle = "Element löschen",
        AlternateDeleteButtonCaptionMultiple = "Elemente löschen",

        // Zähler mitschreiben
        AdditionalCount =
            typedSelection.Container.Length +
            typedSelection.Paragraphs.Length +
            typedSelection.Columns.Length
      };

      // AdditionalCount counts the non-article items from the RemoveExplicitChildren view. For
      // example, one container plus three paragraphs gives 4. The article controller receives the
      // unwound article list together with this information.
      var result =
        new AreaListDeleteArticleController(this).DeleteArticles(typedSelectionForArticles.Articles, articleDeleteInformation);

      // falls Alert und dann nein...
      if (result == ArticleDeleteResult.None) {
        // If the article controller returns None, DeleteUsedElementForm asks again with the same
        // information. OK there becomes OK, and any other dialog result becomes Cancel.
        using (var form = new DeleteUsedElementForm()) {
          form.Initialize(articleDeleteInformation);

          result = form.ShowDialog(this) ==
            DialogResult.OK ? ArticleDeleteResult.OK : ArticleDeleteResult.Cancel;
        }
      }

      // Only on OK are the non-article items removed, with no further confirmation and no
      // recycler, since the confirmation was already given above. On Cancel nothing else is
      // removed.
      if (result == ArticleDeleteResult.OK) {
        // Artikel sind bereits raus

        new AreaListDeleteContainerController(this).DeleteContainer(typedSelection.Container,
          new ContainerDeleteInformation {
            WantConfirm = false,
            WantRecycler = false
          });

        new AreaListDeleteParagraphController(this).DeleteParagraphs(typedSelection.Paragraphs,
          new ParagraphDeleteInformation {
            WantConfirm = false,
            WantRecycler = false
          });

        new AreaListDeleteParagraphColumnController(this).DeleteParagraphColumns(typedSelection.Columns,
          new ParagraphColumnDeleteInformation {
            WantConfirm = false,
            WantRecycler = false
          });

        // The empty-item check runs before the refill, so the refilled tree reflects its removals.
        ListViewControl.CheckDeleteEmptyContainersAndParagraphsAndColumns();
        this.Refill(null, true);
      }

      // Darin in der Abfrage wird auch Vollzug gemeldet, un es braucht keine Ausgabe
      // mehr! So einfach ist's.
    }

    /// <summary>
    /// The toggle and the URL copy get no selection from here; their controllers receive only this
    /// control.
    /// </summary>
    private void buttonSetActiveInactive_ItemClick(object sender, ItemClickEventArgs e) {
      new AreaListActivateArticleController(this).ToggleArticlesActiveState();
    }

    private void buttonArticleCopyUrl_ItemClick(object sender, ItemClickEventArgs e) {
      new AreaListCopyArticleController(this).CopyArticleUrls();
    }

    /// <summary>
    /// These buttons are visible only while the tree has items (see DoUpdateUI).
    /// </summary>
    private void buttonExpandAll_ItemClick(object sender, ItemClickEventArgs e) {
      this.treeView.ExpandAll();
    }

    private void buttonCollapseAll_ItemClick(object sender, ItemClickEventArgs e) {
      this.treeView.CollapseAll();
    }

    #endregion

    #endregion
  }
}
