/*
 * Checks whether a folder holds a local project database and reads its settings.
 * IsLocalWebToDateFolder needs an existing folder whose main.mdb has the tables compatibility,
 * main and system. The first compatibility row's version text must pass ContainsCi with web2date,
 * and any failed check returns false. GetRootUrl reads the value of the system row named httpurl.
 */
using System.Data;
using System.IO;
using System.Linq;
using MireTix.Discrete.WebToDate.MenuParserLocalFiles.Helper;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.WebToDate.MenuParserLocalFiles
{
    internal static class WebToDateLocalFilesHelper
    {
        public static bool IsLocalWebToDateFolder(string folderPath)
        {
            if (string.IsNullOrEmpty(folderPath))
            {
                return false;
            }
            if (!Directory.Exists(folderPath))
            {
                return false;
            }
            if (Directory.GetFiles(folderPath, "main.mdb").Any())
            {
                string path = Path.Combine(folderPath, "main.mdb");
                if (MdbHelper.HasTable(path, "compatibility") && MdbHelper.HasTable(path,"main") && MdbHelper.HasTable(path, "system"))
                {
                    var table = MdbHelper.Read(path, "SELECT [version] FROM [compatibility]");
                    if (table.Rows.Count <= 0)
                    {
                        return false;
                    }

                    string generator = table.Rows[0].Field<string>("version");
                    return !string.IsNullOrEmpty(generator) && generator.ContainsCi("web2date");
                }
            }
            return false;
        }

        public static string GetRootUrl(string folderPath)
        {
            var table = MdbHelper.Read(Path.Combine(folderPath, "main.mdb"), "SELECT [value] FROM [system] WHERE [name]='httpurl'");

            if (table.Rows.Count <= 0)
            {
                return null;
            }

            // The as cast gives null for a database NULL or a non-string value, the same as for a
            // missing row.
            return table.Rows[0]["value"] as string;
        }
    }
}
