/*
 * Keeps process-wide, in-memory maps from online image library IDs or search terms to earlier
 * results, so callers can check or read them instead of downloading again. Downloaded image bytes
 * are written to temporary files, and only each file path is remembered, keyed by image ID.
 * Category and search results are stored as the returned definition objects. Entries are only
 * added or overwritten, never removed.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using System.Linq;
using NorvoFen.Main.OnlineImageLibrary;
using NorvoFen.RuntimeBase.TemporaryFiles;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromOnline
{
    public static class ImagesDownloadCache
    {
        private static readonly Dictionary<int, string> ThumbnailImageCache = new Dictionary<int, string>();
        private static readonly Dictionary<int, string> FullImageCache = new Dictionary<int, string>();

        private static readonly Dictionary<int, OnlineImageLibraryImageDefinitionsResult> CategoryCache =
            new Dictionary<int, OnlineImageLibraryImageDefinitionsResult>();

        private static readonly Dictionary<string, OnlineImageLibraryImageDefinitionsResult> CategorySearchCache =
            new Dictionary<string, OnlineImageLibraryImageDefinitionsResult>();

        [NotNull]
        public static string PersistThumbnailImage([NotNull] OnlineImageLibraryImageContent content)
        {
            string filePath =
                TemporaryFileInTemporaryFolderHelper.CreateFromContentWithExtension(content.Content, content.FileName);

            // Persisting the same ID again writes a new temporary file and replaces the stored
            // path.
            ThumbnailImageCache[content.ID] = filePath;

            return filePath;
        }

        public static bool HasThumbnailDownloaded(int id)
        {
            // An entry holding a null or empty path counts as not downloaded.
            return ThumbnailImageCache.TryGetValue(id, out string filePath) && !string.IsNullOrEmpty(filePath);
        }

        public static string GetPersistantThumbnailImage(int id)
        {
            // Unlike HasThumbnailDownloaded, this returns a stored empty path as it is; only
            // unknown IDs give null.
            return ThumbnailImageCache.TryGetValue(id, out string filePath) ? filePath : null;
        }

        public static void PersistFullImage([NotNull] OnlineImageLibraryImageContent content)
        {
            string filePath =
                TemporaryFileInTemporaryFolderHelper.CreateFromContentWithExtension(content.Content, content.FileName);

            FullImageCache[content.ID] = filePath;
        }

        public static string GetPersistantFullImage(int id)
        {
            return FullImageCache.TryGetValue(id, out string filePath) ? filePath : null;
        }        
        
        public static OnlineImageLibraryImageDefinitionsResult GetOnlineImageDefinitionsByCategory(int id)
        {
            return CategoryCache.TryGetValue(id, out var def) ? def : null;
        }        
        
        public static OnlineImageLibraryImageDefinitionsResult GetOnlineImageDefinitionsBySearchTerm(string searchTerm)
        {
            // Keys match exactly, so stores and lookups must use the same text, such as the
            // NormalizeSearchText result.
            return CategorySearchCache.TryGetValue(searchTerm, out var def) ? def : null;
        }

        public static void PersistOnlineImageDefinitionsByCategory(int id, OnlineImageLibraryImageDefinitionsResult def)
        {
            CategoryCache[id] = def;
        }        
        public static void PersistOnlineImageDefinitionsBySearchTerm(string searchTerm, OnlineImageLibraryImageDefinitionsResult def)
        {
            CategorySearchCache[searchTerm] = def;
        }

        public static string NormalizeSearchText(string searchText)
        {
            searchText = searchText.Trim();
            searchText = searchText.ToLowerInvariant();
            // Each pass turns pairs of spaces into one, so runs of up to four collapse: four
            // spaces become two, then one. Five spaces become three, then two.
            searchText = searchText.Replace("  ", " ");
            searchText = searchText.Replace("  ", " ");
            
            return searchText;
        }

        public static bool HasAssThumbnailsDownloaded(int[] ids)
        {
            // A null or empty array counts as fully downloaded. Otherwise the check stops at the
            // first ID without a thumbnail.
            return ids == null || ids.Length <= 0 || ids.All(HasThumbnailDownloaded);
        }
    }
}
