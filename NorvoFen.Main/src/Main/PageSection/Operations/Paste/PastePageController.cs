using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using ZetaAsync;
using ZetaAsync.Misc;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Clipboard.Ipc;
using NorvoFen.Main.Clipboard.Models;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;
using NorvoFen.RuntimeGui.Progress;

// ReSharper disable once CheckNamespace
namespace NorvoFen.Main.Main.PageSection.Operations.Paste
{
  // intern sealed class 
  internal sealed class PastePageController
  {
    // privat feld
    private readonly MainPageTreeUserControl _owner;

    // public constructor
    public PastePageController(MainPageTreeUserControl owner)
    {
      this._owner = owner;
    }

    // public method
    public void PastePage()
    {
      // get v9.0 stuff
      var project = MainHost.Instance.WebProject;

      // check access rights
      using (project.AccessControlCentral.Check(PageAccessOperation.AddSubPages, this._owner.TreeView.SelectedPage))
      {
        // get status
        var model = ProducerClipboard.GetPagesFromClipboard();

        // do it if we have somehing
        if (model != null)
        {
          // open IPC controller
          using (var controller = new ProducerClipboardIpcController(model))
          {
            // get web project
            var webProject = controller.WebProject;

            // distinct [Auschneiden aus Papierkorb] | [Pasete Copy|Cut]

            // check if from recycler
            if (model.IsFromRecycler)
            {
              // try-finally: shutdown update on tree view
              RecyclerDeletedItemModel deletedItem = null;
              WebPage copyPage = null;

              this._owner.TreeView.IgnoreSelectionChanges = true;
              try
              {
                var isProjectFolderSelected = this._owner.TreeView.IsProjectFolderSelected;
                var selectedProjectFolder = this._owner.TreeView.SelectedProjectFolder;
                var selectedPage = this._owner.TreeView.SelectedPage;

                // settings
                var parms = new BackgroundWorkerLongProgressGuiParameters
                {
                  OwnerForm = this._owner.ParentForm,
                  CancellationMode = ProgressCancellationMode.CancelAsapNotUndoable,
                  ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                  Text = Resources.Str_UIMain_CopyingPages,
                  Worker = (sender, e) =>
                  {
                    MainHost.Instance.ApplyCulture();

                    // get deleted item
                    deletedItem = new RecyclerController(model.WebProject)
                      .GetDeletedItem(new ZlpDirectoryInfo(model.RecyclerFolderPath));

                    // deserialize item
                    copyPage = new RecyclerItemDeserializationController(model.WebProject)
                      .ImportPage(deletedItem, isProjectFolderSelected ? selectedProjectFolder : selectedPage);

                    // trigger notify
                    model.WebProject.InheritancePropagationManager.NotifyPageChanged(copyPage,
                      InheritancePageNotifyMode.PasteDeletedItemUnder, null);

                    // set permission
                    model.WebProject.PageManager.PushSubPagePermissionDown(copyPage,
                      model.WebProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);
                  }
                };

                // core
                using (new BackgroundWorkerLongProgressGui(parms))
                {
                } // ui

                this._owner.TreeView.IgnoreSelectionChanges = false;
                var newNode = this._owner.TreeView.InsertChildPage(this._owner.TreeView.SelectedNode, copyPage);
                newNode.EnsureVisible();
                this._owner.TreeView.SelectedNode = newNode;
                this._owner.TreeView.ReloadChildren(newNode);
                newNode.Expanded = true;
              }
              finally
              {
                this._owner.TreeView.IgnoreSelectionChanges = false;
              }

              // clear web clipboard
              System.Windows.Forms.Clipboard.Clear();

              // create controller
              var recyclerController = new RecyclerController(project);

              // remove old item form recycler
              recyclerController.DeleteDeletedItem(deletedItem);

              // show the page in preview
              UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, new UICommandArgs().SetValue("page", copyPage));

              // update ui
              this._owner.TreeView.ForceSelectionChangedCurrentSelection();
              return;
            }

            // or normal paste
            var originalPage = webProject.PageManager.GetPageByID(model.FirstElementID());

            // check for cut or copy
            if (controller.IsCopy(model))
            {
              WebPage copyPage = null;

              this._owner.TreeView.IgnoreSelectionChanges = true;
              try
              {
                var isProjectFolderSelected = this._owner.TreeView.IsProjectFolderSelected;
                var selectedProjectFolder = this._owner.TreeView.SelectedProjectFolder;
                var selectedPage = this._owner.TreeView.SelectedPage;

                // settings
                var parms = new BackgroundWorkerLongProgressGuiParameters
                {
                  OwnerForm = this._owner.ParentForm,
                  CancellationMode = ProgressCancellationMode.CancelAsapNotUndoable,
                  ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                  Text = Resources.Str_UIMain_CopyingPages,
                  Worker = (sender, e) =>
                  {
                    MainHost.Instance.ApplyCulture();

                    // create new page
                    copyPage = project.PageManager.FactorNewPage();
                    copyPage.OrderPosition =
                      project.PageManager.GetMaxChildPosition(isProjectFolderSelected
                        ? selectedProjectFolder
                        : selectedPage) +
                      1;

                    // call outer callback
                    project.InheritancePropagationManager.NotifyPageChanged(copyPage,
                      InheritancePageNotifyMode.CopySubPage, null);

                    // copy in deep mode
                    copyPage.CopyAndStoreDeepFrom(originalPage, isProjectFolderSelected ? selectedProjectFolder : selectedPage, StoreInformation.All);

                    // call outer callback
                    project.InheritancePropagationManager.NotifyPageChanged(copyPage,
                      InheritancePageNotifyMode.CopyDoneSubPageDone, originalPage, true);

                    // set permission
                    project.PageManager.PushSubPagePermissionDown(copyPage,
                      project.SettingsGeneral.CurrentUser, true, StoreInformation.All);
                  }
                };

                // core
                using (new BackgroundWorkerLongProgressGui(parms))
                {
                } // ui

                this._owner.TreeView.IgnoreSelectionChanges = false;
                var newNode = this._owner.TreeView.InsertChildPage(this._owner.TreeView.SelectedNode, copyPage);
                newNode.EnsureVisible();
                this._owner.TreeView.SelectedNode = newNode;
                this._owner.TreeView.ReloadChildren(newNode);
                newNode.Expanded = true;
              }
              finally
              {
                this._owner.TreeView.IgnoreSelectionChanges = false;
              }

              // show the page in preview
              UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, new UICommandArgs().SetValue("page", originalPage));

              // update ui
              this._owner.TreeView.ForceSelectionChangedCurrentSelection();
              return;
            }

            // OK, it's a CUT operation

            // delegate cut operation to the underlying tree view, currently not transactionally impelented ..
            var someNode = this._owner.TreeView.GetNodeByPage(originalPage, null);
            var success = this._owner.TreeView.MoveTo(someNode, this._owner.TreeView.SelectedNode, this._owner.TreeView);

            // done.
            // now mark the node as selected. if the move operation failed, select the original node since selection might
            // be invalid. this way, we got for sure an valid selected node (to keep GUI in working mode).
            someNode.EnsureVisible();
            this._owner.TreeView.SelectedNode = someNode;
            someNode.Expanded = true;

            // fire notification mechanism
            project.InheritancePropagationManager.NotifyPageChanged(originalPage,
              InheritancePageNotifyMode.MoveSubPageRecursive, null);
            project.PageManager.PushSubPagePermissionDown(originalPage,
              project.SettingsGeneral.CurrentUser, true, StoreInformation.All);

            // fire notification mechanism (pass modified objects, not only changed objects)
            project.InheritancePropagationManager.NotifyPageChanged(originalPage,
              InheritancePageNotifyMode.MoveDoneSubPageDone,
              null, true);

            // clear web clipboard
            System.Windows.Forms.Clipboard.Clear();

            // show the page if the sub page move was successful only
            if (success)
            {
              // show the page in preview
              UICommandRoutingEngine.Current.ExecuteCommand(
                AppCommandTypes.ShowPageInPreview,
                new UICommandArgs().SetValue("page", originalPage));

              // update the ui (act as if the user just selected the new page to implement 100% consistent behaviour
              this._owner.TreeView.ForceSelectionChangedCurrentSelection();
            }
          }
        }
        else
        {
          // try pasting an article instead of the page
          // just delegate command if we should do it
          if (ProducerClipboard.IsArticleOnClipboard &&
              ((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.AreaPageItemListVisible)
            ((IUICommandRoutingTarget)((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.AreaArticleList).ExecuteCommand(
              AppCommandTypes.Paste, UICommandArgs.Empty);
        }
      }
    }
    public void PasteOnProjectFolder()
    {
      // get root node
      var webProject = MainHost.Instance.WebProject;
      var projectFolder = webProject.PageManager.GetFirstProjectFolder();

      // check access rights
      using (webProject.AccessControlCentral.Check(PageAccessOperation.AddSubPages, projectFolder))
      {
        // get status
        var model = ProducerClipboard.GetPagesFromClipboard();

        // do it if we have something
        if (model != null)
        {
          // open IPC controller
          using (var controller =
                 new ProducerClipboardIpcController(model))
          {
            // get web project
            var webProject2 = controller.WebProject;

            // distinct [Auschneiden aus Papierkorb] | [Pasete Copy|Cut]

            // check if from recycler
            if (model.IsFromRecycler)
            {
              throw new NotImplementedException(
                "TODO: Paste auf Projektordner-Ebene aus Papierkorb implementieren.");
            }
            else
            {
              // normal paste
              var originalPage = webProject2.PageManager
                .GetPageByID(model.FirstElementID());

              // check for cut or copy
              if (controller.IsCopy(model))
              {
                WebPage copyPage = null;

                this._owner.TreeView.IgnoreSelectionChanges = true;
                try
                {
                  // settings
                  var parms = new BackgroundWorkerLongProgressGuiParameters
                  {
                    OwnerForm = this._owner.ParentForm,
                    CancellationMode = ProgressCancellationMode.CancelAsapNotUndoable,
                    ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                    Text = Resources.Str_UIMain_CopyingPages,
                    Worker = (sender, e) =>
                    {
                      MainHost.Instance.ApplyCulture();

                      // create new page
                      copyPage = webProject.PageManager.FactorNewPage();
                      copyPage.OrderPosition =
                        webProject.PageManager.GetMaxChildPosition(projectFolder) + 1;

                      // copy in deep mode
                      copyPage.CopyAndStoreDeepFrom(originalPage, projectFolder, StoreInformation.All);

                      // set permissions
                      webProject.PageManager.PushSubPagePermissionDown(copyPage,
                        webProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);
                    }
                  };

                  // core
                  using (new BackgroundWorkerLongProgressGui(parms))
                  {
                  } // ui

                  this._owner.TreeView.IgnoreSelectionChanges = false;
                  var newNode = this._owner.TreeView.InsertChildPage(null, copyPage);
                  newNode.EnsureVisible();
                  this._owner.TreeView.SelectedNode = newNode;
                  this._owner.TreeView.ReloadChildren(newNode);
                  newNode.Expanded = true;
                }
                finally
                {
                  this._owner.TreeView.IgnoreSelectionChanges = false;
                }

                // show the page in preview
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, new UICommandArgs().SetValue("page", originalPage));

                // update ui
                this._owner.TreeView.ForceSelectionChangedCurrentSelection();
                return;
              }
              else
              {
                // it's a CUT operation

                // delegate cut operation to the underlying tree view, currently not transactionally impelented ..
                var someNode = this._owner.TreeView.GetNodeByPage(originalPage, null);
                this._owner.TreeView.MoveTo(someNode, null, this._owner.TreeView);

                // done.
                // now mark the node as selected. if the move operation failed, select the original node since selection might
                // be invalid. this way, we got for sure an valid selected node (to keep GUI in working mode).
                someNode.EnsureVisible();
                this._owner.TreeView.SelectedNode = someNode;
                someNode.Expanded = true;

                // fire notification mechanism
                webProject.PageManager.PushSubPagePermissionDown(originalPage, webProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);

                // clear web clipboard
                System.Windows.Forms.Clipboard.Clear();

                // show the page in preview
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, new UICommandArgs().SetValue("page", originalPage));

                // update the ui (act as if the user just selected the new page to implement 100% consistent behaviour
                this._owner.TreeView.ForceSelectionChangedCurrentSelection();
              }
            }
          }
        }
      }
    }
  }
}
