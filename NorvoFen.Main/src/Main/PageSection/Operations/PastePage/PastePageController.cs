using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.PageSection.TreePageCore;
using NorvoFen.Main.Main.TreeCommon;
using NorvoFen.Main.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.Skinning.CustomTreeList.Extended;
using SolsaRel.Skinning.CustomWindows;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Main.PageSection.Operations.PastePage
{
    internal sealed class PastePageController
    {
        private readonly MainPageTreeUserControl _owner;

        public PastePageController(MainPageTreeUserControl owner)
        {
            _owner = owner;
        }

        #region PastePage

        public void PastePage()
        {
            using (MainHost.Instance.WebProject.AccessControlCentral.Check(PageAccessOperation.AddSubPages, _owner.TreeView.SelectedPage))
            {
                if (ProducerClipboard.GetPagesFromClipboard(out var pageIDs, out var copyPage))
                {
                    Application.DoEvents();

                    // Die erste Original-Seite holen. (Die ausgeschnitten/kopiert wurde.)
                    var originalPage = MainHost.Instance.WebProject.PageManager.GetPageByID(pageIDs[0]);

                    // Neu in den Baum einfügen...
                    TreeListNode newNode;

                    if (copyPage)
                    {
                        WebPage copyOfPage = null;
                        _owner.TreeView.IgnoreSelectionChanges = true;
                        try
                        {
                            var isProjectFolderSelected = _owner.TreeView.IsProjectFolderSelected;
                            var selectedInProjectFolder = _owner.TreeView.SelectedProjectFolder;
                            var selectedPage = _owner.TreeView.SelectedPage;
                            // Die Seite im Hintergrund kopieren, und einhängen.
                            var progressParameters = new BackgroundWorkerLongProgressGuiParameters
                            {
                                OwnerForm = _owner.ParentForm, 
                                CancellationMode = ProgressCancellationMode.HideButtonAndDenyCancellation,
                                ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                                Text = Resources.Str_UIMain_CopyingPages,
                                Worker = (sender, args) =>
                                         {
                                             MainHost.Instance.ApplyCulture();

                                             // Eine neue Seite erstellen, alle Attribute-Einstellungen aus der orginialen Seite UND
                                             // deren (virtualle) Unterseiten holen und am Schluss auch einhängen..
                                             copyOfPage = MainHost.Instance.WebProject.PageManager.FactorNewPage();
                                             copyOfPage.OrderPosition = MainHost.Instance.WebProject.PageManager.GetMaxChildPosition(isProjectFolderSelected ? selectedInProjectFolder : selectedPage) + 1;
                                             copyOfPage.WebProject.InheritancePropagationManager.NotifyPageChanged(copyOfPage, InheritancePageNotifyMode.Adding, null);
                                             copyOfPage.CopyAndStoreDeepFrom(originalPage, isProjectFolderSelected ? selectedInProjectFolder : selectedPage, StoreInformation.All);
                                             copyOfPage.WebProject.InheritancePropagationManager.NotifyPageChanged(copyOfPage, InheritancePageNotifyMode.Added, originalPage);
                                             // Rechte runter drücken.
                                             MainHost.Instance.WebProject.PageManager.PushSubPagePermissionDown(copyOfPage, MainHost.Instance.WebProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);
                                         }
                            };
                            using (new BackgroundWorkerLongProgressGui(progressParameters))
                            {
                            }
                            _owner.TreeView.IgnoreSelectionChanges = false;
                            // Neuen Knoten hinzufügen.
                            newNode = _owner.TreeView.InsertChildPage(_owner.TreeView.SelectedNode, copyOfPage);
                            newNode.EnsureVisible();
                            _owner.TreeView.SelectedNode = newNode;
                            // Kinder von diesem Knoten neu laden.
                            _owner.TreeView.ReloadChildren(newNode);
                            // Und sicherheitshalber diesen Knoten erweitern. Im Endeffekt löst das aber auch sowieso ein Neuladen der Kinder aus...
                            newNode.Expanded = true;
                        }
                        finally
                        {
                            // Baum in jedem Fall wieder freigeben.
                            _owner.TreeView.IgnoreSelectionChanges = false;
                        }

                        // Dann die Originalseite in die Vorschau weisen; das bewirkt auch, daß der Baum aktualisiert wird. Müssen aber noch ein ForceSelectionChanged machen.
                        UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, new UICommandArgs().SetValue("page", originalPage));
                        _owner.TreeView.ForceSelectionChangedCurrentSelection();
                    }
                    else
                    {
                        var originalNode = _owner.TreeView.GetNodeByItem(null, originalPage);
                        var success = _owner.TreeView.MoveTo(originalNode, _owner.TreeView.SelectedNode, _owner.TreeView);
                        originalNode.EnsureVisible();
                        _owner.TreeView.SelectedNode = originalNode;
                        originalNode.Expanded = true;
                        MainHost.Instance.WebProject.PageManager.PushSubPagePermissionDown(originalPage, MainHost.Instance.WebProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);
                        Clipboard.Clear();

                        if (success)
                        {
                            // Dann die Originalseite in die Vorschau weisen; das bewirkt auch, daß der Baum aktualisiert wird. Müssen aber noch ein ForceSelectionChanged machen.
                            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, new UICommandArgs().SetValue("page", originalPage));
                            _owner.TreeView.ForceSelectionChangedCurrentSelection();
                        }
                    }
                }
                else
                {
                    if (ProducerClipboard.IsArticleOnClipboard)
                    {
                        if (((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.AreaPageItemListVisible)
                        {
                            ((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.AreaArticleList.ExecuteCommand(AppCommandTypes.Paste, UICommandArgs.Empty);
                        }
                    }
                }
            }
        }

        #endregion

        #region PasteOnProjectFolder

        public void PasteOnProjectFolder()
        {
            var webProject = MainHost.Instance.WebProject;
            var firstProjectFolder = webProject.PageManager.GetFirstProjectFolder(PageActiveMode.IsActive, PageVisibleMode.IsNotHidden);

            // Wäre es überhaupt "erlaubt", das zu tun? Auch ohne den Benutzer erst zu fragen, ob er will?
            using (webProject.AccessControlCentral.Check(PageAccessOperation.AddSubPages, firstProjectFolder))
            {
                if (ProducerClipboard.GetPagesFromClipboard(out var pageIDs, out bool copyPage))
                {

                    Application.DoEvents();

                    // Die erste Original-Seite holen. (Die ausgeschnitten/kopiert wurde.)
                    var originalPage = webProject.PageManager.GetPageByID(pageIDs[0]);

                    // Neu in den Baum einfügen...
                    TreeListNode newNode;

                    if (copyPage)
                    {
                        WebPage copyOfPage = null;
                        _owner.TreeView.IgnoreSelectionChanges = true;
                        try
                        {
                            // Die Seite im Hintergrund kopieren, und einhängen.
                            var progressParameters = new BackgroundWorkerLongProgressGuiParameters
                            {
                                OwnerForm = _owner.ParentForm,
                                CancellationMode = ProgressCancellationMode.HideButtonAndDenyCancellation,
                                ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                                Text = Resources.Str_UIMain_CopyingPages,
                                Worker = (sender, args) =>
                                         {
                                             MainHost.Instance.ApplyCulture();

                                             // Eine neue Seite erstellen, alle Attribute-Einstellungen aus der orginialen Seite UND
                                             // deren (virtualle) Unterseiten holen und am Schluss auch einhängen..
                                             copyOfPage = webProject.PageManager.FactorNewPage();
                                             copyOfPage.OrderPosition = MainHost.Instance.WebProject.PageManager.GetMaxChildPosition(firstProjectFolder) + 1;
                                             copyOfPage.WebProject.InheritancePropagationManager.NotifyPageChanged(copyOfPage, InheritancePageNotifyMode.Adding, null);
                                             copyOfPage.CopyAndStoreDeepFrom(originalPage, firstProjectFolder, StoreInformation.All);
                                             copyOfPage.WebProject.InheritancePropagationManager.NotifyPageChanged(copyOfPage, InheritancePageNotifyMode.Added, originalPage);
                                             // Rechte runter drücken.
                                             webProject.PageManager.PushSubPagePermissionDown(copyOfPage, webProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);
                                         }
                            };
                            using (new BackgroundWorkerLongProgressGui(progressParameters))
                            {
                            }
                            _owner.TreeView.IgnoreSelectionChanges = false;
                            // Neuen Knoten hinzufügen.
                            newNode = _owner.TreeView.InsertChildPage(null, copyOfPage);
                            newNode.EnsureVisible();
                            _owner.TreeView.SelectedNode = newNode; // Damit es Konsistent und vor allem nicht zuviel wird...
                            // Kinder von diesem Knoten neu laden.
                            _owner.TreeView.ReloadChildren(newNode);
                            // Und sicherheitshalber diesen Knoten erweitern. Im Endeffekt löst das aber auch sowieso ein Neuladen der Kinder aus...
                            newNode.Expanded = true;
                        }
                        finally
                        {
                            // Baum in jedem Fall wieder freigeben.
                            _owner.TreeView.IgnoreSelectionChanges = false;
                        }

                        // Dann die Originalseite in die Vorschau weisen; das bewirkt auch, daß der Baum aktualisiert wird. Müssen aber noch ein ForceSelectionChanged machen.
                        UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, new UICommandArgs().SetValue("page", originalPage));
                        _owner.TreeView.ForceSelectionChangedCurrentSelection();
                    }
                    else
                    {
                        var originalNode = _owner.TreeView.GetNodeByItem(null, originalPage);
                        _owner.TreeView.MoveTo(originalNode, null, _owner.TreeView);
                        originalNode.EnsureVisible();
                        _owner.TreeView.SelectedNode = originalNode;
                        originalNode.Expanded = true;
                        webProject.PageManager.PushSubPagePermissionDown(originalPage, webProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);
                        Clipboard.Clear();

                        // Dann die Originalseite in die Vorschau weisen; das bewirkt auch, daß der Baum aktualisiert wird. Müssen aber noch ein ForceSelectionChanged machen.
                        UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, new UICommandArgs().SetValue("page", originalPage));
                        _owner.TreeView.ForceSelectionChangedCurrentSelection();
                    }
                }
            }
        }

        #endregion
    }
}
