/*
 * Builds the display view model for one recycler entry by copying the model's fields. It adds a
 * language-aware relative time computed from CreatedAt and a readable text taken from the type
 * enum's description.
 */
using NorvoFen.Main.Recycler.ViewModels;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;
using EltaTor.Tools.Text;

namespace NorvoFen.Main.Recycler.ViewControllers;

public static class RecyclerViewModelHelper
{
	public static RecyclerDeletedItemViewModel GetViewModel(
		RecyclerDeletedItemModel model)
	{
		return new()
		       {
			       Model = model,
			       ID = model.ID,
			       ChildElementCount = model.ChildElementCount,
			       CreatedAt = model.CreatedAt,
			       CreatedAgo =
				       FormattingHelperLanguageAware.FormatAgo(
				       model.CreatedAt,
				       true),
			       Type = model.Type,
			       ReadableType = model.Type.GetEnumDescription(true),
			       UserReadableName = model.UserReadableName,
			       Context = model.Context,
			       Hierarchy = model.Hierarchy
		       };
	}
}
