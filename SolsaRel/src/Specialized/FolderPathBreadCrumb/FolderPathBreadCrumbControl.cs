using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ZetaLongPaths;
using SolsaRel.Skinning.CustomBreadCrumbEdit;

namespace SolsaRel.Specialized.FolderPathBreadCrumb
{

   public class FolderPathBreadCrumbControl : MyBreadCrumbEdit
   {

      // Mehr Unterverzeichnisse werden aus Perfomancegründen ignoriert.
      private const int MaxEntitiesCount = 80;

      #region Constructors, Dispose

      public FolderPathBreadCrumbControl()
      {
         if (!DesignModeHelper.IsDesignMode)
         {
            Properties.BreadCrumbMode = DevExpress.XtraEditors.BreadCrumbMode.Edit;

            Properties.NewNodeAdding += breadCrumbEdit1_Properties_NewNodeAdding;
            Properties.ValidatePath += breadCrumbEdit1_Properties_ValidatePath;
            Properties.QueryChildNodes += breadCrumbEdit1_Properties_QueryChildNodes;
         }
      }

      protected override BreadCrumbNode CreateDefaultRootNode()
      {
         return new BreadCrumbNode("Start", "Start");
      }

      #endregion

      protected override void OnLoaded()
      {
         base.OnLoaded();

         var button = ((RepositoryItemButtonEdit)Properties).Buttons
            .Cast<EditorButton>()
            .FirstOrDefault(b => b.Kind == ButtonPredefines.Down);
         if (button != null && button.Visible)
         {
            fillComboBoxDropDownList();
         }
      }

      private void fillComboBoxDropDownList()
      {
         // Im SelectedItem steht der Startpfad:  Desktop
         Path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

         // ComboBox-Liste Desktop, Computer: VeraCrypt (I:), Laufwerk C: usw.
         foreach (DriveInfo driveInfo in getFixedDrives())
         {
            Properties.History.Add(new BreadCrumbHistoryItem(driveInfo.RootDirectory.ToString()));
         }
      }

      #region PopupEdit

      #region Event handlers

      // Folgende Code-Zeile wirft einen Laufzeit-Fehler:
      //   e.Document.PopulateNodes();
      // ... System.ArgumentOutOfRangeException: 'Value of '638' is not valid for 'index'.
      // Parametername: index'"
      // Ich übergehe mit diesem lokalen Eventhandler das (hoffentlich harmlose) Problem.
      // So wird jeder Pfad Element für Element abgearbeitet
      // Man sieht im Wizard selbst zu, das braucht offenbar Zeit (~ 10-15 Sekunden)
      private static void breadCrumbEdit1_Properties_NewNodeAdding(object sender, BreadCrumbNewNodeAddingEventArgs e)
      {
         e.Node.PopulateOnDemand = true;
      }

      // nie auswerten:
      private static void breadCrumbEdit1_Properties_ValidatePath(object sender, BreadCrumbValidatePathEventArgs e)
      {
         e.ValidationResult = BreadCrumbValidatePathResult.Valid;
      }

      // Relevant, ob ein Unterordner vorhanden ist oder nicht (ob ein Pfeil, Dreieck nach rechts angezeigt wird)
      private void breadCrumbEdit1_Properties_QueryChildNodes(object sender, BreadCrumbQueryChildNodesEventArgs e)
      {
         // Pfade sollten mit Schrägstrich anfangen, jedoch ausnahmsweise bei diesem Startknoten hier nicht,
         // sonst 'Start' nicht relevant, wenn dieses Problem (das mit dem ganzen fehlenden 'Desktop'-Pfad) jemals gefixt wird
         if (e.Node.Caption.EqualsNoCase("Start"))
         {
            initBreadCrumbRootNode(e.Node);
            return;
         }
         // Pfade sollten mit Schrägstrich anfangen, jedoch ausnahmsweise bei diesem Startknoten hier nicht,
         // sonst 'Computer' nicht relevant, wenn dieses Problem (das mit dem ganzen fehlenden 'Desktop'-Pfad) jemals gefixt wird
         if (e.Node.Caption.EqualsNoCase("Computer"))
         {
            initBreadCrumbComputerNode(e.Node);
            return;
         }
         string path = e.Node.Path;
         if (!Directory.Exists(path))
         {
            return;
         }
         foreach (string directoryName in GetSubFolders(path))
         {
            e.Node.ChildNodes.Add(createNode(directoryName));
         }
      }

      private static void initBreadCrumbRootNode(BreadCrumbNode node)
      {
         node.ChildNodes.Add(new BreadCrumbNode("Desktop", Environment.GetFolderPath(Environment.SpecialFolder.Desktop)));
         node.ChildNodes.Add(new BreadCrumbNode("Windows", Environment.GetFolderPath(Environment.SpecialFolder.Windows)));
         node.ChildNodes.Add(new BreadCrumbNode("Programme", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)));
      }

      private static void initBreadCrumbComputerNode(BreadCrumbNode node)
      {
         foreach (DriveInfo driveInfo in getFixedDrives())
         {
            node.ChildNodes.Add(new BreadCrumbNode(driveInfo.Name, driveInfo.RootDirectory));
         }
      }

      #endregion

      #region Helper

      private static BreadCrumbNode createNode(string path)
      {
         // ReSharper disable once PossibleNullReferenceException
         string childDir = new DirectoryInfo(path).Name;
         return new BreadCrumbNode(childDir, childDir, true);
      }

      private static IEnumerable<DriveInfo> getFixedDrives()
      {
         return DriveInfo.GetDrives().Where(driveInfo => driveInfo.DriveType == DriveType.Fixed);
      }

      private static IEnumerable<string> GetSubFolders(string rootDir)
      {
         string[] dirs = getSubDirs(rootDir);
         if (dirs == null)
         {
            return new string[0];
         }
         if (dirs.Length <= MaxEntitiesCount)
         {
            return dirs;
         }
         string[] result = new string[MaxEntitiesCount];
         Array.Copy(dirs, result, result.Length);
         return result;
      }

      // Der MessageBox-Aufruf für geschütze Windows-Ordner wie "Eigene Dateien" vermeiden
      private static string[] getSubDirs(string dir)
      {
         string[] directoryNames = null;
         try
         {
            directoryNames = Directory.GetDirectories(dir, "*", SearchOption.TopDirectoryOnly);
         }
         catch
         {
         }
         return directoryNames;
      }

      #endregion

      #endregion

   }

}
