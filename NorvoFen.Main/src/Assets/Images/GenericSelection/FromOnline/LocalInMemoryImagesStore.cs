/*
 * Holds the selected category, the category list and the image definition results currently on
 * screen, as plain settable properties with no loading logic of their own.
 */
using NorvoFen.Main.OnlineImageLibrary;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromOnline
{
    internal sealed class LocalInMemoryImagesStore
    {
        public OnlineImageLibraryCategory CurrentlySelectedCategory { get; set; }
        public OnlineImageLibraryCategoriesResult CurrentCategoriesInfo { get; set; }
        public OnlineImageLibraryImageDefinitionsResult CurrentImageDefinitions { get; set; }
    }
}
