/*
 * A mutable row object for a snapshot grid, plus an extension method that fills one from a
 * SnapshotModel. The method copies the ID, description and time, turns the folder and preview file
 * into path strings, takes the preview image, and builds two display strings for the time ahead of
 * use. The row hands its description to an image list view through an explicitly implemented
 * interface member.
 */
using System;
using System.Drawing;

using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Snapshots.Manage;

namespace NorvoFen.Main.Snapshots.Restore;

public sealed class SnapshotGridItemViewModel : IImageListViewItemDetailsProvider
{
    public int ID { get; set; }
    public DateTime TakenAt { get; set; }
    public string TakenAtFormattedAgo { get; set; }
    public string TakenAtFormattedShort { get; set; }
    public string Description { get; set; }
    public string PreviewFilePath { get; set; }
    public Image PreviewImage { get; set; }
    public string FolderPath { get; set; }

    public SnapshotGridItemViewModel()
    {
    }

    /// <summary>
    /// Being explicit, Details is reachable only through the interface, and it always returns the
    /// current Description.
    /// </summary>
    string IImageListViewItemDetailsProvider.Details => Description;
}

public static class SnapshotGridItemViewModelHelper
{
    public static SnapshotGridItemViewModel ToViewModel(this SnapshotModel model)
    {
        // The null-conditional accesses leave PreviewFilePath and PreviewImage null when the model
        // has no preview file or preview. Folder is read without a check, so the model must carry
        // one. The "g" format gives the current culture's short date and short time, without
        // seconds.
        var viewModel = new SnapshotGridItemViewModel
                        {
                                ID = model.ID,
                                Description = model.Description,
                                FolderPath = model.Folder.FullName,
                                PreviewFilePath = model.PreviewFile?.FullName,
                                PreviewImage = model.Preview?.Image,
                                TakenAt = model.TakenAt,
                                TakenAtFormattedAgo = FormattingHelperLanguageAware.FormatAgo( model.TakenAt, true ),
                                TakenAtFormattedShort = model.TakenAt.ToString( "g" )
                        };

        return viewModel;
    }
}
