namespace NorvoFen.Main.Assets.Images.GenericSelection.FromOnlineStateMachine
{
    /// <summary>
    /// The steps of the online tab: fetching categories, image infos and images of a category or
    /// search, and downloading a full image.
    /// </summary>
    internal enum ProgressState
    {
        Initial,
        FetchingCategories,
        CategoriesFetched,
        GettingImageInfosOfCategory,
        ImageInfosOfCategoryGot,
        GettingImagesOfCategory,
        ImagesOfCategoryGot,
        GettingImagesOfSearch,
        ImagesOfSearchGot,
        Searching,
        Searched,
        DownloadingFullImage,
        FullImageDownloaded,
        Error,
        Idle
    }
}
