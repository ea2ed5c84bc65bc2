/*
 * Puts a recycler entry on the producer clipboard by choosing one of seven ProducerClipboard put
 * methods from the entry's deleted item type. Each branch passes no IDs, either as an empty
 * IntCollection or, for pages, as 0, together with true. Each branch also passes a callback that
 * marks the clipboard object as coming from the recycler and stores the full path of the folder
 * the entry was loaded from. The callback is repeated in every case, so a change to what gets
 * stored has to be made in all seven branches. Types without a case throw.
 */
using System;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Clipboard.Models;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;

namespace NorvoFen.Main.Recycler.ViewControllers;

internal static class RecyclerClipboardController
{
	/// <summary>
	/// Reads only model.Type and model.LoadedFromFolder. If a callback runs while LoadedFromFolder
	/// is null, reading FullName throws a NullReferenceException.
	/// </summary>
	public static void PutOnClipboard(RecyclerDeletedItemModel model)
	{
		switch (model.Type)
		{
			case DeletedItemType.Article:
				// The collection is new and empty, so no IDs are handed over. The only
				// recycler-specific data given to the clipboard are the two properties set inside
				// the callback.
				ProducerClipboard.PutArticlesOnClipboard(new IntCollection(),
				                                     true,
				                                     clipboard =>
				                                     {
					                                     // IsFromRecycler and RecyclerFolderPath are always
					                                     // set together. For example, a model loaded from a
					                                     // folder whose full path is P yields
					                                     // RecyclerFolderPath == P.
					                                     clipboard.IsFromRecycler =
						                                     true;
					                                     clipboard.RecyclerFolderPath =
						                                     model
						                                    .LoadedFromFolder
						                                    .FullName;
				                                     });
				break;

			case DeletedItemType.Paragraph:
				ProducerClipboard.PutParagraphsOnClipboard(new IntCollection(),
				                                       true,
				                                       clipboard =>
				                                       {
					                                       clipboard.IsFromRecycler =
						                                       true;
					                                       clipboard.RecyclerFolderPath =
						                                       model
						                                      .LoadedFromFolder
						                                      .FullName;
				                                       });
				break;

			case DeletedItemType.ParagraphColumn:
				ProducerClipboard.PutParagraphColumnsOnClipboard(
				                                             new IntCollection(),
				                                             true,
				                                             clipboard =>
				                                             {
					                                             clipboard.IsFromRecycler =
						                                             true;
					                                             clipboard.RecyclerFolderPath =
						                                             model
							                                            .LoadedFromFolder
							                                            .FullName;
				                                             });
				break;

			case DeletedItemType.Container:
				ProducerClipboard.PutContainersOnClipboard(new IntCollection(),
				                                       true,
				                                       clipboard =>
				                                       {
					                                       clipboard.IsFromRecycler =
						                                       true;
					                                       clipboard.RecyclerFolderPath =
						                                       model
						                                      .LoadedFromFolder
						                                      .FullName;
				                                       });
				break;

			case DeletedItemType.Page:
				// The page put method takes a single ID rather than a collection, so 0 stands in
				// the slot where the other branches pass an empty IntCollection.
				ProducerClipboard.PutPageOnClipboard(0,
				                                 true,
				                                 clipboard =>
				                                 {
					                                 clipboard.IsFromRecycler =
						                                 true;
					                                 clipboard.RecyclerFolderPath
						                                 =
						                                 model
						                                .LoadedFromFolder
						                                .FullName;
				                                 });
				break;

			case DeletedItemType.ImageAsset:
				ProducerClipboard.PutImageAssetsOnClipboard(
				                                        new IntCollection(),
				                                        true,
				                                        clipboard =>
				                                        {
					                                        clipboard.IsFromRecycler =
						                                        true;
					                                        clipboard.RecyclerFolderPath =
						                                        model
						                                       .LoadedFromFolder
						                                       .FullName;
				                                        });
				break;

			case DeletedItemType.FileAsset:
				ProducerClipboard.PutFileAssetsOnClipboard(
				                                       new IntCollection(),
				                                       true,
				                                       clipboard =>
				                                       {
					                                       clipboard.IsFromRecycler =
						                                       true;
					                                       clipboard.RecyclerFolderPath =
						                                       model
						                                      .LoadedFromFolder
						                                      .FullName;
				                                       });
				break;

			// Any DeletedItemType value without a case throws ArgumentOutOfRangeException with the
			// type's name and value and an empty message. Adding a type therefore needs a case
			// here and one in RecyclerRestoreHelper.TryRestore.
			default: throw new ArgumentOutOfRangeException(nameof(model.Type), model.Type, string.Empty);
		}
	}
}
