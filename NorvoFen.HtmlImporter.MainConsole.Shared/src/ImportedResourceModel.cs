/*
 * Describes one imported resource file by unique import ID, with its name, file name, type, file
 * path and sorted list of virtual URLs.
 */
using System;

namespace NorvoFen.HtmlImporter.MainConsole.Shared
{
    public sealed class ImportedResourceModel
    {
        public string UniqueImportID { get; set; }

        public string[] AllVirtualUrlsSorted { get; set; }

        public string Name { get; set; }

        public string FileName { get; set; }

        public string Type { get; set; }

        public string FilePath { get; set; }

        public int PersitedObjectID { get; set; }

        public object Tag { get; set; }
    }
}
