/*
 * One child folder found by browsing: its name, its full path and whether it has subfolders.
 */
namespace SyvaZa.Runtime.Main
{
    public class SingleBrowseFolderChildFoldersResult
    {
        public string FolderName { get; set; }
        public string FolderPath { get; set; }
        public bool HasChildFolders { get; set; }
    }
}
