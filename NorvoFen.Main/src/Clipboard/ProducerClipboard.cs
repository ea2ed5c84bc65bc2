/*
 * Stores copied or cut element IDs, the copy flag and the loaded project's folder as JSON on the
 * Windows clipboard, and reads them back. Each model type gets its own clipboard format, made from
 * a fixed prefix and the type's name, so each kind of content is found only by its matching Get or
 * Is method. Every Put goes through put and every Get goes through get. Both run the STA check
 * first. Only isOnClipboard catches clipboard access errors.
 */
using System;
using System.Threading;
using EltaTor.Logging;
using Newtonsoft.Json;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard.Models;
using NorvoFen.RuntimeBase.Collections;

namespace NorvoFen.Main.Clipboard
{
    /// <summary>
    /// Puts copied and cut content (articles, paragraphs, columns, containers, pages, attributes,
    /// image and file assets) on the Windows clipboard under a format of its own per kind, as JSON,
    /// and reads it back; see <see cref="ModelProducerClipboardBase"/>.
    /// </summary>
    public static class ProducerClipboard
    {
        /// <summary>
        /// Joined with the short type name, giving for example
        /// "NorvoFenProducerClipboard.ModelProducerPagesClipboard"; no namespace is included.
        /// </summary>
        private const string FormatPrefix = @"NorvoFenProducerClipboard.";

        /// <summary>
        /// These only test whether the format is present; the payload is not read, so true does not
        /// promise that the matching Get returns a model.
        /// </summary>
        public static bool IsArticleOnClipboard => isOnClipboard<ModelProducerArticlesClipboard>();
        public static bool IsParagraphOnClipboard => isOnClipboard<ModelProducerParagraphsClipboard>();
        public static bool IsParagraphColumnOnClipboard => isOnClipboard<ModelProducerParagraphColumnsClipboard>();
        public static bool IsContainerOnClipboard => isOnClipboard<ModelProducerContainersClipboard>();
        public static bool IsPageOnClipboard => isOnClipboard<ModelProducerPagesClipboard>();
        public static bool IsAttributeOnClipboard => isOnClipboard<ModelProducerAttributesClipboard>();
        public static bool IsImageAssetOnClipboard => isOnClipboard<ModelProducerImageAssetsClipboard>();
        public static bool IsFileAssetOnClipboard => isOnClipboard<ModelProducerFileAssetsClipboard>();

        /// <summary>
        /// configure runs after the defaults are filled in, so it can override the IDs, the copy
        /// flag or the source folder, or set the recycler fields.
        /// </summary>
        public static void PutArticlesOnClipboard(IntCollection ids, bool isCopy, Action<ModelProducerArticlesClipboard> configure = null) =>
            put(ids, isCopy, configure);

        public static void PutParagraphsOnClipboard(IntCollection ids, bool isCopy, Action<ModelProducerParagraphsClipboard> configure = null) =>
            put(ids, isCopy, configure);

        public static void PutParagraphColumnsOnClipboard(IntCollection ids, bool isCopy, Action<ModelProducerParagraphColumnsClipboard> configure = null) =>
            put(ids, isCopy, configure);

        public static void PutContainersOnClipboard(IntCollection ids, bool isCopy, Action<ModelProducerContainersClipboard> configure = null) =>
            put(ids, isCopy, configure);

        /// <summary>
        /// A single page is wrapped in a one-item collection, so ElementIDs always has length 1
        /// here.
        /// </summary>
        public static void PutPageOnClipboard(int id, bool isCopy, Action<ModelProducerPagesClipboard> configure = null) =>
            put(new IntCollection { id }, isCopy, configure);

        public static void PutAttributesOnClipboard(IntCollection ids, bool isCopy, Action<ModelProducerAttributesClipboard> configure = null) =>
            put(ids, isCopy, configure);

        public static void PutImageAssetsOnClipboard(IntCollection ids, bool isCopy, Action<ModelProducerImageAssetsClipboard> configure = null) =>
            put(ids, isCopy, configure);

        public static void PutFileAssetsOnClipboard(IntCollection ids, bool isCopy, Action<ModelProducerFileAssetsClipboard> configure = null) =>
            put(ids, isCopy, configure);

        /// <summary>
        /// Each returns null when its format is absent or the stored data is not a non-empty
        /// string.
        /// </summary>
        public static ModelProducerArticlesClipboard GetArticlesFromClipboard() => get<ModelProducerArticlesClipboard>();
        public static ModelProducerParagraphsClipboard GetParagraphsFromClipboard() => get<ModelProducerParagraphsClipboard>();
        public static ModelProducerParagraphColumnsClipboard GetParagraphColumnsFromClipboard() => get<ModelProducerParagraphColumnsClipboard>();
        public static ModelProducerContainersClipboard GetContainersFromClipboard() => get<ModelProducerContainersClipboard>();
        public static ModelProducerPagesClipboard GetPagesFromClipboard() => get<ModelProducerPagesClipboard>();
        public static ModelProducerAttributesClipboard GetAttributesFromClipboard() => get<ModelProducerAttributesClipboard>();
        public static ModelProducerImageAssetsClipboard GetImageAssetsFromClipboard() => get<ModelProducerImageAssetsClipboard>();
        public static ModelProducerFileAssetsClipboard GetFileAssetsFromClipboard() => get<ModelProducerFileAssetsClipboard>();

        /// <summary>The Windows clipboard works only on a single-threaded apartment thread.</summary>
        public static void CheckThrowThread()
        {
            // An MTA thread gets a ThreadStateException; the catch in isOnClipboard does not
            // handle it, so the Get and Is methods throw on such threads too.
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                throw new ThreadStateException(@"The clipboard can only be accessed from an STA thread.");
            }
        }

        private static string formatOf<T>() => FormatPrefix + typeof(T).Name;

        private static bool isOnClipboard<T>() where T : ModelProducerClipboardBase
        {
            try
            {
                CheckThrowThread();
                // The Windows Forms clipboard raises ExternalException when it cannot open the
                // clipboard, and this is reported as no content.
                return System.Windows.Forms.Clipboard.ContainsData(formatOf<T>());
            }
            catch (System.Runtime.InteropServices.ExternalException exception)
            {
                LogCentral.Current.LogInfo("Ignoring clipboard exception.", exception);
                return false;
            }
        }

        private static void put<T>(IntCollection ids, bool isCopy, Action<T> configure) where T : ModelProducerClipboardBase, new()
        {
            CheckThrowThread();

            // ids must not be null because ToArray is called on it unchecked.
            // SourceProjectFolderPath stays null when no project is loaded.
            var model = new T
            {
                ElementIDs = ids.ToArray(),
                IsCopy = isCopy,
                SourceProjectFolderPath = MainHost.Instance.Project?.BaseFolderPath?.FullName,
            };
            configure?.Invoke(model);

            // Clearing first removes every format, so content of another kind put earlier is gone
            // and its Is property then returns false.
            System.Windows.Forms.Clipboard.Clear();
            // Json.NET also writes the get-only HasElements and FirstElementID, but it skips them
            // when reading back.
            System.Windows.Forms.Clipboard.SetData(formatOf<T>(), JsonConvert.SerializeObject(model));
        }

        private static T get<T>() where T : ModelProducerClipboardBase
        {
            // Absence of the format gives null here before GetData is reached.
            if (!isOnClipboard<T>()) return null;

            // This call is outside isOnClipboard's try, so an ExternalException raised here
            // reaches the caller.
            var json = System.Windows.Forms.Clipboard.GetData(formatOf<T>()) as string;
            // Keys missing from the JSON keep their initializers; for example, an absent
            // ElementIDs stays an empty array.
            return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<T>(json);
        }
    }
}
